/*
 * Runs a series of per-branch data upgrade steps, each a public method that takes the
 * BackgroundWorker reporting its progress. Every step takes the same path: it skips when
 * StartupChecks.IsUpgradeCandidate is false, reports progress 1, and stops if cancelRequested is
 * set. Otherwise it opens an ImportBase copy of StartupChecks.ActiveStore, reads the branch list
 * from the master table, and applies its change to each branch between BeginBatch and RunBatch.
 * The steps share outputPath, cancelRequested and currentState with the rest of the form. A normal
 * finish stores the completion step with outputPath and copies outputPath into AppConfig.UserRole.
 */
using System;
using System.ComponentModel;
using System.Data;
using App;
using App.Controls;
using Branches;
using Localization;
namespace Reports2
{
	public partial class ExportForm : ScaledForm
	{
		/// <summary>
		/// Recomputes the start and expiry columns of the matching contract rows in every branch,
		/// edits them in memory, and writes each branch's table back with UpdateRows. The start is
		/// rebuilt from SourceDateColumn through GetMonthStart. The expiry is taken 18 months on
		/// and passed through GetLastDayOfMonth, where UpdateEndDates steps back one day instead.
		/// </summary>
		public void UpdateExpiryDates(BackgroundWorker worker)
		{
			// When the store is not an upgrade candidate, the step counts as done. UserRole is
			// still set to outputPath, but no progress is reported and no importer is opened.
			bool notUpgrade = !StartupChecks.IsUpgradeCandidate;
			if (notUpgrade)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			// BackgroundWorker.ReportProgress throws InvalidOperationException unless
			// WorkerReportsProgress is true, so the caller's worker must allow progress reports
			// for any step to pass this point.
			worker.ReportProgress(1);
			// A pending cancel sets currentState to ExportState.Active and returns without
			// touching AppConfig.UserRole, unlike every other early exit. No importer exists yet,
			// so there is nothing to disconnect.
			bool cancelled = cancelRequested;
			if (cancelled)
			{
				currentState = ExportState.Active;
				return;
			}
			// OpenCopy gives this step its own ImportBase for all writes, while every read in the
			// method still goes through StartupChecks.ActiveStore.QueryTable.
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			// One importer, with a buffer size of 1500, serves every branch, and its final WriteValue,
			// RunBatch and Disconnect steps run only once, after the loop.
			importer.CommandTimeout = 1500;
			// The node describes the master query: Title carries the data source, Description the
			// scope, Note the master table, Name the qualified branch path column and Destination
			// the master filter. The same object is reset and refilled later for the per-branch
			// contract query.
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.MasterTable();
			node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.MasterTable(), StringTable.BranchPathColumn());
			node.Destination = StringTable.MasterFilter();
			// Each returned row holds one branch path in BranchPathColumn. The loop reads it from
			// the row and runs it through FormatPath each time it is needed instead of keeping it
			// in a local.
			DataTable branches = StartupChecks.ActiveStore.QueryTable(node);
			bool isEmpty = branches.Rows.Count == 0;
			// With no branches, the method calls Disconnect but skips BeginBatch and WriteValue, then sets
			// UserRole as on a normal finish.
			if (isEmpty)
			{
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
				return;
			}
			// Progress 2 is reported only once at least one branch exists, just before the batch
			// opens.
			worker.ReportProgress(2);
			importer.BeginBatch();

			// checked makes any overflow in the index arithmetic throw OverflowException instead
			// of wrapping. Rows.Count is at least 1 here, so lastBranch starts at zero or more.
			checked
			{
				int lastBranch = branches.Rows.Count - 1;
				int branchIndex = 0;
				while (branchIndex <= lastBranch)
				{
					// For each branch the node selects AllColumns from that branch's contract
					// table. Alias holds the condition that ContractTypeColumn matches the escaped
					// ContractTypeValue, and Destination holds the contract filter.
					node.Reset();
					node.Title = StartupChecks.DataSource;
					node.Description = this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString());
					node.Note = StringTable.ContractTable();
					node.Name = importer.AllColumns();
					node.Alias = importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), StringTable.ContractTypeColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.ContractTypeValue()) + StringTable.CachedString216();
					node.Destination = StringTable.ContractFilter();
					// records is an in-memory DataTable. The loop only edits its cells, and
					// UpdateRows below sends them back. With no matching rows lastRecord is -1,
					// the loop body never runs, and UpdateRows still gets the empty table.
					DataTable records = StartupChecks.ActiveStore.QueryTable(node);
					int lastRecord = records.Rows.Count - 1;
					for (int recordIndex = 0; recordIndex <= lastRecord; recordIndex++)
					{
						// The start column is written first because the expiry below is computed
						// by reading that cell back and parsing it with ParseDate, not from
						// SourceDateColumn directly. Swapping these steps would base the expiry on
						// the old start value.
						records.Rows[recordIndex][StringTable.StartDateColumn()] = DateHelper.GetMonthStart(records.Rows[recordIndex][StringTable.SourceDateColumn()].ToString());
						DataRow row = records.Rows[recordIndex];
						string column = StringTable.ExpiryDateColumn();
						System.DateTime startDate;
						startDate = DateHelper.ParseDate(records.Rows[recordIndex][StringTable.StartDateColumn()].ToString());
						// AddMonths(18) moves the parsed start 18 months forward and clamps the
						// day to the length of the target month. The result is formatted by
						// FormatCompactDate before GetLastDayOfMonth gets it. For a start on the
						// first of month m, the value passed on is the first of month m+18.
						row[column] = DateHelper.GetLastDayOfMonth(DateHelper.FormatCompactDate(startDate.AddMonths(18)));
					}
					// The whole table for the branch goes back to that branch's contract table,
					// keyed by the same data source and formatted branch path that the query used.
					importer.UpdateRows(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), records);
					branchIndex++;
				}
				// WriteValue, RunBatch and Disconnect run in this order, once all branches are done.
				// UserRole is set last.
				importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompletionStep(), outputPath);
				// RunBatch takes only the data source. WriteValue comes before it, so the
				// completion step lies between BeginBatch and RunBatch together with the branch
				// changes.
				importer.RunBatch(StartupChecks.DataSource);
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
			}
		}
		/// <summary>
		/// Rewrites the settings key column in every branch's settings table through four reusable
		/// SectionDef updates. Each update matches rows on one key value and assigns another. The
		/// checks, branch query and closing calls match UpdateExpiryDates.
		/// </summary>
		public void AddStatusRows(BackgroundWorker worker)
		{
			bool notUpgrade = !StartupChecks.IsUpgradeCandidate;
			if (notUpgrade)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(1);
			bool cancelled = cancelRequested;
			if (cancelled)
			{
				currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			// The four sections are created once, and each is reset before it is refilled, so one
			// set serves all branches.
			SectionDef firstSection = new SectionDef();
			SectionDef secondSection = new SectionDef();
			SectionDef thirdSection = new SectionDef();
			SectionDef fourthSection = new SectionDef();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.MasterTable();
			node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.MasterTable(), StringTable.BranchPathColumn());
			node.Destination = StringTable.MasterFilter();
			DataTable branches = StartupChecks.ActiveStore.QueryTable(node);
			// An empty branch list ends the step like a normal finish, except that no completion
			// step is written and no batch is begun or run.
			bool isEmpty = branches.Rows.Count == 0;
			if (isEmpty)
			{
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(2);
			importer.BeginBatch();

			checked
			{
				int lastBranch = branches.Rows.Count - 1;
				int branchIndex = 0;
				while (branchIndex <= lastBranch)
				{
					// First update. Code is built from the qualified SettingsKeyColumn,
					// CachedString215, the escaped CachedString272 and CachedString216. Slot 0
					// uses the same pattern to assign SettingsDefaultValue to that same key
					// column.
					firstSection.Reset();
					firstSection.Key = StartupChecks.DataSource;
					firstSection.Group = this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString());
					firstSection.Header = StringTable.SettingsTable();
					firstSection.Code = importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.SettingsKeyColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CachedString272()) + StringTable.CachedString216();
					firstSection.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.SettingsKeyColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.SettingsDefaultValue()) + StringTable.CachedString216());
					importer.Update(firstSection);
					// Second update: it matches the escaped LoadString496 and assigns
					// CachedString309.
					secondSection.Reset();
					secondSection.Key = StartupChecks.DataSource;
					secondSection.Group = this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString());
					secondSection.Header = StringTable.SettingsTable();
					secondSection.Code = importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.SettingsKeyColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.LoadString496()) + StringTable.CachedString216();
					secondSection.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.SettingsKeyColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CachedString309()) + StringTable.CachedString216());
					importer.Update(secondSection);
					// Third update: it matches LoadString498 and assigns SettingsAlternateValue.
					thirdSection.Reset();
					thirdSection.Key = StartupChecks.DataSource;
					thirdSection.Group = this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString());
					thirdSection.Header = StringTable.SettingsTable();
					thirdSection.Code = importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.SettingsKeyColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.LoadString498()) + StringTable.CachedString216();
					thirdSection.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.SettingsKeyColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.SettingsAlternateValue()) + StringTable.CachedString216());
					importer.Update(thirdSection);
					// Fourth update: it matches CachedString217 and, like the first, assigns
					// SettingsDefaultValue. On each branch the four updates run in this order, so
					// a row rewritten by an earlier update is matched again only if its new value
					// equals a later update's match value.
					fourthSection.Reset();
					fourthSection.Key = StartupChecks.DataSource;
					fourthSection.Group = this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString());
					fourthSection.Header = StringTable.SettingsTable();
					fourthSection.Code = importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.SettingsKeyColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CachedString217()) + StringTable.CachedString216();
					fourthSection.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.SettingsKeyColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.SettingsDefaultValue()) + StringTable.CachedString216());
					importer.Update(fourthSection);
					branchIndex++;
				}
				// If any call in the loop throws, the method leaves before this point. The
				// completion step, RunBatch, Disconnect and the UserRole assignment then never
				// happen.
				importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompletionStep(), outputPath);
				importer.RunBatch(StartupChecks.DataSource);
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
			}
		}
		/// <summary>
		/// Runs CreateIndex on twelve columns of the settings table in every branch, one call per
		/// column.
		/// </summary>
		public void ResetRecordFlags(BackgroundWorker worker)
		{
			// The early exits here behave as in the other steps: a non-candidate store counts as
			// done, and a cancel leaves UserRole alone.
			bool notUpgrade = !StartupChecks.IsUpgradeCandidate;
			if (notUpgrade)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(1);
			bool cancelled = cancelRequested;
			if (cancelled)
			{
				currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.MasterTable();
			node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.MasterTable(), StringTable.BranchPathColumn());
			node.Destination = StringTable.MasterFilter();
			DataTable branches = StartupChecks.ActiveStore.QueryTable(node);
			bool isEmpty = branches.Rows.Count == 0;
			if (isEmpty)
			{
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(2);
			// This step builds no SectionDef and reads no per-branch rows. Between BeginBatch and
			// RunBatch it only issues CreateIndex calls.
			importer.BeginBatch();

			checked
			{
				int lastBranch = branches.Rows.Count - 1;
				int branchIndex = 0;
				while (branchIndex <= lastBranch)
				{
					// Each branch gets the same run of calls, which differ only in ResetColumn1
					// through ResetColumn12. All of them target that branch's settings table under
					// the same data source.
					importer.CreateIndex(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.ResetColumn1());
					importer.CreateIndex(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.ResetColumn2());
					importer.CreateIndex(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.ResetColumn3());
					importer.CreateIndex(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.ResetColumn4());
					importer.CreateIndex(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.ResetColumn5());
					importer.CreateIndex(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.ResetColumn6());
					importer.CreateIndex(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.ResetColumn7());
					importer.CreateIndex(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.ResetColumn8());
					importer.CreateIndex(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.ResetColumn9());
					importer.CreateIndex(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.ResetColumn10());
					importer.CreateIndex(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.ResetColumn11());
					importer.CreateIndex(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.ResetColumn12());
					branchIndex++;
				}
				// The completion step and RunBatch follow the last branch, so nothing finishes the
				// batch part way through the branch list.
				importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompletionStep(), outputPath);
				importer.RunBatch(StartupChecks.DataSource);
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
			}
		}
		/// <summary>
		/// Adds six new columns and an amount column to every branch's contract table. It then sets
		/// the amount on rows whose ContractKindColumn matches ContractTypeValue, while the date
		/// steps filter on ContractTypeColumn.
		/// </summary>
		public void ApplyDefaultValues(BackgroundWorker worker)
		{
			bool notUpgrade = !StartupChecks.IsUpgradeCandidate;
			if (notUpgrade)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(1);
			bool cancelled = cancelRequested;
			if (cancelled)
			{
				currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			// One section is reset and refilled for each branch. Its Code and slot 0 are the only
			// fields set besides Key, Group and Header.
			SectionDef section = new SectionDef();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.MasterTable();
			node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.MasterTable(), StringTable.BranchPathColumn());
			node.Destination = StringTable.MasterFilter();
			DataTable branches = StartupChecks.ActiveStore.QueryTable(node);
			bool isEmpty = branches.Rows.Count == 0;
			if (isEmpty)
			{
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(2);
			importer.BeginBatch();

			checked
			{
				int lastBranch = branches.Rows.Count - 1;
				int branchIndex = 0;
				while (branchIndex <= lastBranch)
				{
					// The six new columns share NewColumnType, ImportBase.Level.Level6 and the
					// arguments 3 and 0. The amount column below differs in its own type and in
					// passing 2 instead of 3.
					importer.AddColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), StringTable.NewColumn1(), StringTable.NewColumnType(), ImportBase.Level.Level6, 3, 0);
					importer.AddColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), StringTable.NewColumn2(), StringTable.NewColumnType(), ImportBase.Level.Level6, 3, 0);
					importer.AddColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), StringTable.NewColumn3(), StringTable.NewColumnType(), ImportBase.Level.Level6, 3, 0);
					importer.AddColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), StringTable.NewColumn4(), StringTable.NewColumnType(), ImportBase.Level.Level6, 3, 0);
					importer.AddColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), StringTable.NewColumn5(), StringTable.NewColumnType(), ImportBase.Level.Level6, 3, 0);
					importer.AddColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), StringTable.NewColumn6(), StringTable.NewColumnType(), ImportBase.Level.Level6, 3, 0);
					// The amount column must be added before the update below assigns it, so these
					// calls have to stay ahead of Update(section).
					importer.AddColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), StringTable.AmountColumn(), StringTable.AmountColumnType(), ImportBase.Level.Level6, 2, 0);
					section.Reset();
					section.Key = StartupChecks.DataSource;
					section.Group = this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString());
					section.Header = StringTable.ContractTable();
					section.Code = importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), StringTable.ContractKindColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.ContractTypeValue()) + StringTable.CachedString216();
					// Unlike the other assignments, the text after the qualified amount column is
					// not escaped. AmountDefaultAssignment is appended whole, so everything after
					// the column name comes from StringTable.
					section.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), StringTable.AmountColumn()) + StringTable.AmountDefaultAssignment());
					importer.Update(section);
					branchIndex++;
				}
				// The completion step is written only after every branch has its columns and
				// update, inside the same batch.
				importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompletionStep(), outputPath);
				importer.RunBatch(StartupChecks.DataSource);
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
			}
		}
		/// <summary>
		/// Recomputes start dates like UpdateExpiryDates and also writes ExpiryDateColumn, but
		/// derives it by going 18 months on and stepping back one day instead of calling
		/// GetLastDayOfMonth.
		/// </summary>
		public void UpdateEndDates(BackgroundWorker worker)
		{
			bool notUpgrade = !StartupChecks.IsUpgradeCandidate;
			if (notUpgrade)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(1);
			bool cancelled = cancelRequested;
			if (cancelled)
			{
				currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.MasterTable();
			node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.MasterTable(), StringTable.BranchPathColumn());
			node.Destination = StringTable.MasterFilter();
			DataTable branches = StartupChecks.ActiveStore.QueryTable(node);
			bool isEmpty = branches.Rows.Count == 0;
			if (isEmpty)
			{
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(2);
			importer.BeginBatch();

			checked
			{
				int lastBranch = branches.Rows.Count - 1;
				int branchIndex = 0;
				while (branchIndex <= lastBranch)
				{
					// The node is refilled with the same contract query as in UpdateExpiryDates,
					// so both steps select the same rows for a branch.
					node.Reset();
					node.Title = StartupChecks.DataSource;
					node.Description = this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString());
					node.Note = StringTable.ContractTable();
					node.Name = importer.AllColumns();
					node.Alias = importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), StringTable.ContractTypeColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.ContractTypeValue()) + StringTable.CachedString216();
					node.Destination = StringTable.ContractFilter();
					DataTable records = StartupChecks.ActiveStore.QueryTable(node);
					int lastRecord = records.Rows.Count - 1;
					for (int recordIndex = 0; recordIndex <= lastRecord; recordIndex++)
					{
						// The start is written before it is read back and parsed, so the end date
						// depends on the rebuilt start, not on SourceDateColumn directly.
						records.Rows[recordIndex][StringTable.StartDateColumn()] = DateHelper.GetMonthStart(records.Rows[recordIndex][StringTable.SourceDateColumn()].ToString());
						DataRow row = records.Rows[recordIndex];
						string column = StringTable.ExpiryDateColumn();
						System.DateTime startDate;
						startDate = DateHelper.ParseDate(records.Rows[recordIndex][StringTable.StartDateColumn()].ToString());
						// Worked case: a start on the first of month m becomes the first of month
						// m+18. AddDays(-1) then makes it the last day of month m+17, so the
						// stored value falls one day before the 18-month mark.
						startDate = startDate.AddMonths(18);
						row[column] = DateHelper.FormatCompactDate(startDate.AddDays(-1d));
					}
					// Each branch's edited table is written back before the next branch is
					// queried, and all branches share the one batch.
					importer.UpdateRows(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.ContractTable(), records);
					branchIndex++;
				}
				importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompletionStep(), outputPath);
				importer.RunBatch(StartupChecks.DataSource);
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
			}
		}
		/// <summary>
		/// Adds one settings column to every branch and then fills it on rows whose
		/// SettingCodeColumn matches SettingCodeValue.
		/// </summary>
		public void ApplySingleValue(BackgroundWorker worker)
		{
			bool notUpgrade = !StartupChecks.IsUpgradeCandidate;
			if (notUpgrade)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(1);
			bool cancelled = cancelRequested;
			if (cancelled)
			{
				currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			SectionDef section = new SectionDef();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.MasterTable();
			node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.MasterTable(), StringTable.BranchPathColumn());
			node.Destination = StringTable.MasterFilter();
			DataTable branches = StartupChecks.ActiveStore.QueryTable(node);
			bool isEmpty = branches.Rows.Count == 0;
			if (isEmpty)
			{
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(2);
			importer.BeginBatch();

			checked
			{
				int lastBranch = branches.Rows.Count - 1;
				int branchIndex = 0;
				while (branchIndex <= lastBranch)
				{
					// AddColumn runs before Update in the same iteration, so the column is added
					// in that branch before the assignment below targets it. The call passes
					// ImportBase.Level.Level1 where ApplyDefaultValues passes Level6.
					importer.AddColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.SettingValueColumn(), StringTable.SettingCodeColumn(), ImportBase.Level.Level1, 3, 0);
					section.Reset();
					section.Key = StartupChecks.DataSource;
					section.Group = this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString());
					section.Header = StringTable.SettingsTable();
					section.Code = importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.SettingCodeColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.SettingCodeValue()) + StringTable.CachedString216();
					// As with the amount column, the text after the qualified SettingValueColumn
					// comes whole from SettingValueAssignment, with no EscapeValue call.
					section.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.SettingsTable(), StringTable.SettingValueColumn()) + StringTable.SettingValueAssignment());
					importer.Update(section);
					branchIndex++;
				}
				importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompletionStep(), outputPath);
				importer.RunBatch(StartupChecks.DataSource);
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
			}
		}
		/// <summary>
		/// Sets LedgerTextColumn to the escaped LedgerTextValue on every branch's ledger rows that
		/// pass a two-part record-type condition.
		/// </summary>
		public void BuildConcatenatedField(BackgroundWorker worker)
		{
			bool notUpgrade = !StartupChecks.IsUpgradeCandidate;
			if (notUpgrade)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(1);
			bool cancelled = cancelRequested;
			if (cancelled)
			{
				currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			SectionDef section = new SectionDef();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.MasterTable();
			node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.MasterTable(), StringTable.BranchPathColumn());
			node.Destination = StringTable.MasterFilter();
			DataTable branches = StartupChecks.ActiveStore.QueryTable(node);
			bool isEmpty = branches.Rows.Count == 0;
			if (isEmpty)
			{
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(2);
			importer.BeginBatch();

			checked
			{
				int lastBranch = branches.Rows.Count - 1;
				int branchIndex = 0;
				while (branchIndex <= lastBranch)
				{
					section.Reset();
					section.Key = StartupChecks.DataSource;
					section.Group = this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString());
					section.Header = StringTable.LedgerTable();
					// The condition joins two record-type tests. The first pairs CachedString857
					// with the escaped FirstRecordType, and the second pairs CachedString859 with
					// SecondRecordType. AndKeyword sits between them, with CachedString217
					// appended on each side of it.
					string condition = importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.LedgerTable(), StringTable.RecordTypeColumn()) + StringTable.CachedString857() + importer.EscapeValue(StringTable.FirstRecordType()) + StringTable.CachedString216();
					condition = condition + StringTable.CachedString217() + importer.AndKeyword();
					condition = condition + StringTable.CachedString217() + importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.LedgerTable(), StringTable.RecordTypeColumn()) + StringTable.CachedString859() + importer.EscapeValue(StringTable.SecondRecordType()) + StringTable.CachedString216();
					section.Code = condition;
					section.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.LedgerTable(), StringTable.LedgerTextColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.LedgerTextValue()) + StringTable.CachedString216());
					// The section is sent once per branch, so each branch's ledger table gets
					// exactly one update.
					importer.Update(section);
					branchIndex++;
				}
				importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompletionStep(), outputPath);
				importer.RunBatch(StartupChecks.DataSource);
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
			}
		}
		/// <summary>
		/// Same shape as BuildConcatenatedField, but it works on the table named by CachedString212
		/// and sets CombinedTextColumn to the escaped CachedString236.
		/// </summary>
		public void BuildCombinedText(BackgroundWorker worker)
		{
			bool notUpgrade = !StartupChecks.IsUpgradeCandidate;
			if (notUpgrade)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(1);
			bool cancelled = cancelRequested;
			if (cancelled)
			{
				currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			SectionDef section = new SectionDef();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.MasterTable();
			node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.MasterTable(), StringTable.BranchPathColumn());
			node.Destination = StringTable.MasterFilter();
			DataTable branches = StartupChecks.ActiveStore.QueryTable(node);
			bool isEmpty = branches.Rows.Count == 0;
			if (isEmpty)
			{
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(2);
			importer.BeginBatch();

			checked
			{
				int lastBranch = branches.Rows.Count - 1;
				int branchIndex = 0;
				while (branchIndex <= lastBranch)
				{
					section.Reset();
					section.Key = StartupChecks.DataSource;
					section.Group = this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString());
					// The table name from CachedString212 is used both as the section header and
					// in every qualified column, so all three stay on one table.
					section.Header = StringTable.CachedString212();
					string condition = importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CachedString212(), StringTable.RecordTypeColumn()) + StringTable.CachedString857() + importer.EscapeValue(StringTable.FirstRecordType()) + StringTable.CachedString216();
					condition = condition + StringTable.CachedString217() + importer.AndKeyword();
					condition = condition + StringTable.CachedString217() + importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CachedString212(), StringTable.RecordTypeColumn()) + StringTable.CachedString859() + importer.EscapeValue(StringTable.SecondRecordType()) + StringTable.CachedString216();
					section.Code = condition;
					section.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CachedString212(), StringTable.CombinedTextColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CachedString236()) + StringTable.CachedString216());
					importer.Update(section);
					branchIndex++;
				}
				importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompletionStep(), outputPath);
				importer.RunBatch(StartupChecks.DataSource);
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
			}
		}
		/// <summary>
		/// Applies the same two-part record-type condition to every branch's composite table and
		/// sets eight columns in one update.
		/// </summary>
		public void BuildCompositeRecords(BackgroundWorker worker)
		{
			// The checks here are written inline instead of through flag locals, but they take the
			// same exits as in the other steps.
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(1);
			if (cancelRequested)
			{
				currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			SectionDef section = new SectionDef();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.MasterTable();
			node.Name = importer.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.MasterTable(), StringTable.BranchPathColumn());
			node.Destination = StringTable.MasterFilter();
			DataTable branches = StartupChecks.ActiveStore.QueryTable(node);
			if (branches.Rows.Count == 0)
			{
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(2);
			importer.BeginBatch();

			checked
			{
				int lastBranch = branches.Rows.Count - 1;
				int branchIndex = 0;
				while (branchIndex <= lastBranch)
				{
					section.Reset();
					section.Key = StartupChecks.DataSource;
					section.Group = this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString());
					section.Header = StringTable.CompositeTable();
					// This condition is built the same way as in BuildConcatenatedField, with
					// CompositeTable in each qualified column.
					string condition = importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CompositeTable(), StringTable.RecordTypeColumn()) + StringTable.CachedString857() + importer.EscapeValue(StringTable.FirstRecordType()) + StringTable.CachedString216();
					condition = condition + StringTable.CachedString217() + importer.AndKeyword();
					condition = condition + StringTable.CachedString217() + importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CompositeTable(), StringTable.RecordTypeColumn()) + StringTable.CachedString859() + importer.EscapeValue(StringTable.SecondRecordType()) + StringTable.CachedString216();
					section.Code = condition;
					// Slots 0 to 7 each hold one assignment. CompositeColumn3 to CompositeColumn7
					// (slots 2 to 6) all receive CompositeDefaultValue, and slot 7 writes
					// CachedString236 to CombinedTextColumn, as BuildCombinedText does. Because
					// the section is reset and refilled for each branch, every slot is rewritten
					// on every pass.
					section.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CompositeTable(), StringTable.CompositeColumn1()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CompositeValue1()) + StringTable.CachedString216());
					section.SetValueAt(1, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CompositeTable(), StringTable.CompositeColumn2()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CompositeValue2()) + StringTable.CachedString216());
					section.SetValueAt(2, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CompositeTable(), StringTable.CompositeColumn3()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CompositeDefaultValue()) + StringTable.CachedString216());
					section.SetValueAt(3, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CompositeTable(), StringTable.CompositeColumn4()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CompositeDefaultValue()) + StringTable.CachedString216());
					section.SetValueAt(4, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CompositeTable(), StringTable.CompositeColumn5()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CompositeDefaultValue()) + StringTable.CachedString216());
					section.SetValueAt(5, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CompositeTable(), StringTable.CompositeColumn6()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CompositeDefaultValue()) + StringTable.CachedString216());
					section.SetValueAt(6, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CompositeTable(), StringTable.CompositeColumn7()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CompositeDefaultValue()) + StringTable.CachedString216());
					section.SetValueAt(7, importer.QualifiedColumn(StartupChecks.DataSource, this.FormatPath(branches.Rows[branchIndex][StringTable.BranchPathColumn()].ToString()), StringTable.CompositeTable(), StringTable.CombinedTextColumn()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.CachedString236()) + StringTable.CachedString216());
					// All eight assignments go out in this single Update, sharing the one
					// condition for the branch.
					importer.Update(section);
					branchIndex++;
				}
				// The closing order is the same as in every step: completion step, RunBatch,
				// Disconnect, and then UserRole.
				importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompletionStep(), outputPath);
				importer.RunBatch(StartupChecks.DataSource);
				importer.Disconnect();
				AppConfig.UserRole = outputPath;
			}
		}
	}
}
