/*
 * Nine BackgroundWorker steps each apply one fixed set of schema or row changes to every row of a
 * list read from the active store. Each step opens its own ImportBase through
 * StartupChecks.ActiveStore.OpenCopy and queries the list with a SchemaNode whose Name is the kZ
 * column. It then opens a batch and runs its per-row calls against the FormatPath of that column's
 * value. Last, it records the step with WriteValue, runs the batch and disconnects. The form
 * fields cancelRequested, currentState and outputPath and the static AppConfig.UserRole are the
 * state these steps share with the rest of the form.
 */
using System;
using System.ComponentModel;
using Microsoft.VisualBasic.CompilerServices;

using App.Controls;
using Branches;
using App;
using Localization;

namespace Reports2
{
    public partial class ExportForm : ScaledForm
	{

		
		/// <summary>
		/// Pattern shared by all steps in this file: check the gate, report progress 1, honour
		/// cancellation, read the company list, report progress 2, then change each company in
		/// turn. At the end the step records the upgrade through WriteValue, runs RunBatch and Disconnect,
		/// and sets AppConfig.UserRole to outputPath.
		/// </summary>
		public void ExportMainReport(BackgroundWorker ca)
		{
			// A false gate returns before any store is opened or any progress is reported. It
			// still sets UserRole, so a skipped step and a completed step leave the same value
			// behind.
			if (!StartupChecks.IsUpgradeCandidate)
			{
				
				AppConfig.UserRole = this.outputPath;
				return;
			}

			// Progress 1 is reported before the cancellation check, so even a cancelled run shows
			// this first step.
			ca.ReportProgress(1);

			if (this.cancelRequested)
			{
				
				// Cancellation puts currentState back to ExportState.Active and returns without
				// touching UserRole. No importer has been opened yet, so there is nothing to
				// disconnect on this path.
				this.currentState = ExportState.Active;
				return;
			}

			// The step works on its own copy from OpenCopy. CommandTimeout is set on that copy
			// before the first query is issued through it.
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;

			// The node is reset before its fields are filled. Its Name is the kZ column qualified
			// by the CachedString846 table, and every loop below reads that same kZ column from
			// each returned row.
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.ky();
			node.Label = StringTable.CachedString846();
			node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
			node.Destination = StringTable.kz();
			var dataTable = importer.QueryTable(node);
			// With no companies there is nothing to change. Disconnect is still called and UserRole
			// is set, but BeginBatch, WriteValue and RunBatch are skipped.
			if (dataTable.Rows.Count == 0)
			{
				// This early exit closes the copy opened above, so the importer is not left
				// connected when there is nothing to change.
				importer.Disconnect();
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(2);
			// BeginBatch runs only after at least one company is known, and always before the
			// first per-company change.
			importer.BeginBatch();
			


			// The loop runs num2 from 0 up to Count - 1 inclusive. With 3 rows, num is 2 and the
			// body runs for indexes 0, 1 and 2. The empty list returned above, so num is at least
			// 0 here.
			var num = checked(dataTable.Rows.Count - 1);
			long num2 = 0;
			for (;;)
			{
				
				if (num2 > num)
				{
					break;
				}
				// For every company, each field in this list is passed to Describe before the
				// matching AddColumn calls below run. The two groups follow the same field order.
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEu());
				// There are 24 CreateIndex calls in this group. All pass the aEU table argument
				// and differ only in the field. The kZ value of the current row is read and passed
				// through FormatPath again on every call.
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEV());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEv());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEW());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEw());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEX());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEx());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEY());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEy());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEZ());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEz());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeA());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aea());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeB());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeb());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeC());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aec());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeD());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aed());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeE());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aee());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeF());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aef());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeG());
				// Each AddColumn call reuses the same field name as one of the CreateIndex calls above
				// and applies the same remaining arguments. Both lists must stay in step when a
				// field is added or removed.
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEu(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				// All 24 AddColumn calls pass aeg, Level6, 2 and 0. A change to how one field is
				// defined must be made on every line that should share it.
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEV(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEv(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEW(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEw(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEX(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEx(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEY(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEy(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEZ(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aEz(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeA(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aea(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeB(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeb(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeC(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aec(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeD(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aed(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeE(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aee(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeF(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aef(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeG(), StringTable.aeg(), ImportBase.Level.Level6, 2, 0);
				checked
				{
					// The checked increment would throw OverflowException rather than wrap. A long
					// counter bounded by an int row count cannot reach that limit.
					num2 += 1L;
				}
			}
			// WriteValue runs only after every company has been processed. An exception inside the loop
			// therefore skips the record of the upgrade, as well as RunBatch, Disconnect and the
			// UserRole assignment.
			importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
			// RunBatch gets the same DataSource as every per-row call. It runs only after
			// WriteValue, and Disconnect follows it.
			importer.RunBatch(StartupChecks.DataSource);
			importer.Disconnect();
			
			AppConfig.UserRole = this.outputPath;
		}

		
		/// <summary>
		/// Runs the shared sequence with a single change per row: one AddColumn under the aEU table
		/// argument, the same one the main step uses, with aeh, Level6, 2 and 0 as its remaining
		/// arguments.
		/// </summary>
		public void ExportSummaryReport(BackgroundWorker ca)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(1);
			if (this.cancelRequested)
			{
				
				this.currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.ky();
			node.Label = StringTable.CachedString846();
			node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
			node.Destination = StringTable.kz();
			var dataTable = importer.QueryTable(node);
			if (dataTable.Rows.Count == 0)
			{
				importer.Disconnect();
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(2);
			importer.BeginBatch();
			
			var num = checked(dataTable.Rows.Count - 1);
			long num2 = 0;
			for (;;)
			{
				
				if (num2 > num)
				{
					break;
				}
				// This is the only per-row call in this step, so the loop body is one AddColumn
				// for each company row.
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aEU(), StringTable.aeH(), StringTable.aeh(), ImportBase.Level.Level6, 2, 0);
				checked
				{
					num2 += 1L;
				}
			}
			importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
			importer.RunBatch(StartupChecks.DataSource);
			importer.Disconnect();
			
			AppConfig.UserRole = this.outputPath;
		}

		
		/// <summary>
		/// Adds two fields per row under the aeI table argument. Both pass aeJ, Level6, 14 and 2,
		/// so the two fields get identical remaining arguments.
		/// </summary>
		public void ExportTotalsReport(BackgroundWorker ca)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(1);
			if (this.cancelRequested)
			{
				
				this.currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.ky();
			node.Label = StringTable.CachedString846();
			node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
			node.Destination = StringTable.kz();
			var dataTable = importer.QueryTable(node);
			if (dataTable.Rows.Count == 0)
			{
				importer.Disconnect();
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(2);
			importer.BeginBatch();
			


			var num = checked(dataTable.Rows.Count - 1);
			long num2 = 0;
			for (;;)
			{
				
				if (num2 > num)
				{
					break;
				}
				// The two calls differ only in the field, aei and aej. Their order within the
				// iteration is fixed, with aei first.
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aei(), StringTable.aeJ(), ImportBase.Level.Level6, 14, 2);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aej(), StringTable.aeJ(), ImportBase.Level.Level6, 14, 2);
				checked
				{
					num2 += 1L;
				}
			}
			importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
			importer.RunBatch(StartupChecks.DataSource);
			importer.Disconnect();
			
			AppConfig.UserRole = this.outputPath;
		}


		/// <summary>
		/// Per row, one AddColumn of aeK is followed by three Convert calls under the aeI table
		/// argument. Unlike the other AddColumn steps, this one passes Level4 with 1 and 0.
		/// </summary>
		public void ExportDetailReport(BackgroundWorker ca)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(1);
			if (this.cancelRequested)
			{
				
				this.currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.ky();
			node.Label = StringTable.CachedString846();
			node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
			node.Destination = StringTable.kz();
			var dataTable = importer.QueryTable(node);
			if (dataTable.Rows.Count == 0)
			{
				importer.Disconnect();
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(2);
			importer.BeginBatch();
			


			var num = checked(dataTable.Rows.Count - 1);
			long num2 = 0;
			for (;;)
			{
				
				if (num2 > num)
				{
					break;
				}
				// This AddColumn must stay ahead of the Convert calls below, because the last of
				// them passes the same aeK field.
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeK(), StringTable.aek(), ImportBase.Level.Level4, 1, 0);
				// The field first goes through AddColumn and is then passed to Convert together with
				// two other fields. Within this iteration, Convert runs after AddColumn.
				importer.Convert(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeL());
				importer.Convert(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.ael());
				importer.Convert(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeK());
				checked
				{
					num2 += 1L;
				}
			}
			importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
			importer.RunBatch(StartupChecks.DataSource);
			importer.Disconnect();
			
			AppConfig.UserRole = this.outputPath;
		}


		/// <summary>
		/// This step is gated on IsSessionValid instead of IsUpgradeCandidate. A false value skips
		/// it in the same way: UserRole is set and nothing is opened.
		/// </summary>
		public void ExportAuxReport(BackgroundWorker ca)
		{
			if (!StartupChecks.IsSessionValid)
			{
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(1);
			if (this.cancelRequested)
			{
				
				this.currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.ky();
			node.Label = StringTable.CachedString846();
			node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
			node.Destination = StringTable.kz();
			var dataTable = importer.QueryTable(node);
			if (dataTable.Rows.Count == 0)
			{
				importer.Disconnect();
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(2);
			importer.BeginBatch();
			


			var num = checked(dataTable.Rows.Count - 1);
			long num2 = 0;
			for (;;)
			{
				
				if (num2 > num)
				{
					break;
				}
				// Per row, CreateTable gets aeM both as its table argument and as the input to
				// DataTableLoader.BuildSchema, with false as the last argument. BuildSchema is
				// called again for every row.
				importer.CreateTable(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeM(), DataTableLoader.BuildSchema(StringTable.aeM()), false);
				checked
				{
					num2 += 1L;
				}
			}
			importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
			importer.RunBatch(StartupChecks.DataSource);
			importer.Disconnect();
			
			AppConfig.UserRole = this.outputPath;
		}


		/// <summary>
		/// This step has no gate check, so it proceeds whenever it is called. Its only early exits
		/// are cancellation and an empty row list. Per row it runs one Update for each entry of the
		/// array below.
		/// </summary>
		public void ExportMonthlyColumns(BackgroundWorker ca)
		{
			

			ca.ReportProgress(1);
			if (this.cancelRequested)
			{
				
				this.currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			SectionDef section = new SectionDef();
			// The array holds 19 entries. Their positions matter, because the branch in the inner
			// loop picks TrueValue or FalseValue by index.
			string[] array = new string[]
			{
				StringTable.MI(),
				StringTable.Mi(),
				StringTable.ME(),
				StringTable.Me(),
				StringTable.MJ(),
				StringTable.Mj(),
				StringTable.Mf(),
				StringTable.RN(),
				StringTable.Rn(),
				StringTable.RO(),
				StringTable.Ro(),
				StringTable.Mg(),
				StringTable.RP(),
				StringTable.Rp(),
				StringTable.RQ(),
				StringTable.Rq(),
				StringTable.RR(),
				StringTable.Mh(),
				StringTable.lr()
			};
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.ky();
			node.Label = StringTable.CachedString846();
			node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
			node.Destination = StringTable.kz();
			var dataTable = importer.QueryTable(node);
			if (dataTable.Rows.Count == 0)
			{
				importer.Disconnect();
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(2);
			importer.BeginBatch();
			
			var num = checked(dataTable.Rows.Count - 1);
			long num2 = 0;
			for (;;)
			{
				
				if (num2 > num)
				{
					break;
				}
				// The inner bound is array.Length - 1, which is 18. With N company rows the step
				// therefore issues 19 × N Update calls.
				var num3 = checked(array.Length - 1);
				long num4 = 0;
				for (;;)
				{
					
					if (num4 > num3)
					{
						break;
					}
					// One SectionDef instance is reused for every entry and every row. Reset runs
					// first so that no field from the previous Update carries into this one.
					section.Reset();
					section.Key = StartupChecks.DataSource;
					section.Group = FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString());
					section.Header = StringTable.KH();
					// Code joins the qualified Md column of the KH table with the entry. The entry
					// is passed through EscapeValue first and placed between CachedString215 and
					// CachedString216.
					section.Code = importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.KH(), StringTable.Md()) + StringTable.CachedString215() + importer.EscapeValue(array[(int)num4]) + StringTable.CachedString216();
					// The first seven entries of the array (indexes 0 through 6) get a value built
					// with TrueValue(). All later entries get one built with FalseValue(). Reordering
					// or inserting entries in the array shifts which branch each entry takes.
					if (num4 <= 6L)
					{
						// The value at slot 0 joins the qualified Kr column, CachedString1000 and
						// the importer's TrueValue. The else branch differs only in using
						// FalseValue.
						section.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.KH(), StringTable.Kr()) + StringTable.CachedString1000() + importer.TrueValue());
					}
					else
					{
						section.SetValueAt(0, importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.KH(), StringTable.Kr()) + StringTable.CachedString1000() + importer.FalseValue());
					}
					// Update runs once per entry, after BeginBatch and before the WriteValue and
					// RunBatch that follow the outer loop.
					importer.Update(section);
					checked
					{
						num4 += 1L;
					}
				}
				checked
				{
					num2 += 1L;
				}
			}
			importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
			importer.RunBatch(StartupChecks.DataSource);
			importer.Disconnect();
			
			AppConfig.UserRole = this.outputPath;
		}


		/// <summary>
		/// Per row, this step runs a single Update whose Header is aeI and whose Footer is
		/// CachedString846, the table label used by the row-list query. Lines and Tokens each hold
		/// exactly one name.
		/// </summary>
		public void ExportCalendarRows(BackgroundWorker ca)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(1);
			if (this.cancelRequested)
			{
				
				this.currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			SectionDef section = new SectionDef();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.ky();
			node.Label = StringTable.CachedString846();
			node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
			node.Destination = StringTable.kz();
			var dataTable = importer.QueryTable(node);
			if (dataTable.Rows.Count == 0)
			{
				importer.Disconnect();
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(2);
			importer.BeginBatch();
			
			var num = checked(dataTable.Rows.Count - 1);
			long num2 = 0;
			for (;;)
			{
				
				if (num2 > num)
				{
					break;
				}
				// The SectionDef is created once and reused for every row, so Reset clears it
				// before each row's fields are set.
				section.Reset();
				section.Key = StartupChecks.DataSource;
				section.Group = FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString());
				section.Header = StringTable.aeI();
				section.Footer = StringTable.CachedString846();
				section.Lines = new string[]{ StringTable.aeI() };
				section.Tokens = new string[]{ StringTable.CachedString999() };
				// Code and the slot-0 value each join two TableColumn results with
				// CachedString1000. Code pairs aem of CachedString846 with aeN of CachedString999,
				// and the value pairs aen of CachedString846 with aeO of CachedString999.
				section.Code = importer.TableColumn(StringTable.CachedString846(), StringTable.aem()) + StringTable.CachedString1000() + importer.TableColumn(StringTable.CachedString999(), StringTable.aeN());
				section.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.aen()) + StringTable.CachedString1000() + importer.TableColumn(StringTable.CachedString999(), StringTable.aeO()));
				importer.Update(section);
				checked
				{
					num2 += 1L;
				}
			}
			importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
			importer.RunBatch(StartupChecks.DataSource);
			importer.Disconnect();
			
			AppConfig.UserRole = this.outputPath;
		}


		/// <summary>
		/// Per row, three CreateIndex calls run first, then one ChangeColumn, then three AddColumn
		/// calls. All of them use the aeI table argument and run in that order.
		/// </summary>
		public void ExportAdjustedRows(BackgroundWorker ca)
		{
			
			if (!StartupChecks.IsUpgradeCandidate)
			{
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(1);
			if (this.cancelRequested)
			{
				
				this.currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.ky();
			node.Label = StringTable.CachedString846();
			node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
			node.Destination = StringTable.kz();
			var dataTable = importer.QueryTable(node);
			if (dataTable.Rows.Count == 0)
			{
				importer.Disconnect();
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(2);
			importer.BeginBatch();
			
			var num = checked(dataTable.Rows.Count - 1);
			long num2 = 0;
			for (;;)
			{
				
				if (num2 > num)
				{
					break;
				}
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeo());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeP());
				importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aep());
				// ChangeColumn passes aeQ as both of its name arguments, with Level1, 20 and 0.
				importer.ChangeColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeQ(), StringTable.aeQ(), ImportBase.Level.Level1, 20, 0);
				// The three AddColumn calls pass different size and scale pairs: 3/0, 14/2 and 6/3.
				// These pairs are given per field and are not shared.
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeq(), StringTable.aem(), ImportBase.Level.Level6, 3, 0);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeR(), StringTable.aer(), ImportBase.Level.Level6, 14, 2);
				importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeS(), StringTable.aer(), ImportBase.Level.Level6, 6, 3);
				checked
				{
					num2 += 1L;
				}
			}
			importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
			importer.RunBatch(StartupChecks.DataSource);
			importer.Disconnect();
			
			AppConfig.UserRole = this.outputPath;
		}

		
		/// <summary>
		/// Unlike the other steps, this one reads rows back for each company and computes a count
		/// in memory for every row. It then hands the whole table to UpdateRows before moving to
		/// the next company.
		/// </summary>
		public void ExportOverlapDays(BackgroundWorker ca)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(1);
			if (this.cancelRequested)
			{
				
				this.currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
			importer.CommandTimeout = 1500;
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.ky();
			node.Label = StringTable.CachedString846();
			node.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.kZ());
			node.Destination = StringTable.kz();
			var dataTable = importer.QueryTable(node);
			if (dataTable.Rows.Count == 0)
			{
				importer.Disconnect();
				
				AppConfig.UserRole = this.outputPath;
				return;
			}
			ca.ReportProgress(2);
			importer.BeginBatch();
			
			var num = checked(dataTable.Rows.Count - 1);
			long num2 = 0;
			for (;;)
			{
				
				if (num2 > num)
				{
					break;
				}
				// The node that built the row-list query is reset and refilled as the per-company
				// query. Label and the earlier Name are set for the first query but are not
				// carried over deliberately here.
				node.Reset();
				node.Title = StartupChecks.DataSource;
				node.Description = FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString());
				node.Note = StringTable.aeI();
				// Six qualified columns are joined with GetText37 into Name: sI, LU, aeN, aeO, aeq
				// and aen. The loop below reads aen and aeO and writes aeq by name, so it depends
				// on those columns being in the result.
				string text = importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.sI());
				text = text + StringTable.GetText37() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.LU());
				text = text + StringTable.GetText37() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeN());
				text = text + StringTable.GetText37() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeO());
				text = text + StringTable.GetText37() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeq());
				text = text + StringTable.GetText37() + importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aen());
				node.Name = text;
				// Alias compares the qualified aes column with aeT. aeT goes through EscapeValue
				// and is placed between CachedString215 and CachedString216. Mapping is the
				// qualified aeN column, and Destination is aet.
				node.Alias = importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aes()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.aeT()) + StringTable.CachedString216();
				node.Mapping = importer.QualifiedColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeI(), StringTable.aeN());
				node.Destination = StringTable.aet();
				var dataTable2 = importer.QueryTable(node);
				checked
				{

					// The inner loop bound is Count - 1, so an empty per-company result runs zero
					// iterations. UpdateRows is still called with the empty table.
					int num3 = dataTable2.Rows.Count - 1;
					for (int i = 0; i <= num3; i++)
					{
						// aen serves as the start text and aeO as the end text.
						// Operators.CompareString with false compares them as binary strings, not
						// as numbers.
						string startText = dataTable2.Rows[i][StringTable.aen()].ToString();
						string endText = dataTable2.Rows[i][StringTable.aeO()].ToString();
						int num5 = 0;
						// A blank or whitespace-only start gives 0. A non-blank start with a blank
						// end also gives 0, because the next comparison finds any non-empty start
						// greater than an empty end.
						if (Operators.CompareString(startText.Trim(), "", false) == 0)
						{
							num5 = 0;
						}
						else
						{
							if (Operators.CompareString(startText, endText, false) > 0)
							{
								num5 = 0;
							}
							else
							{
								// Both texts need at least eight characters here, and their first
								// four must convert to integers. Otherwise Substring or ToInteger
								// throws and the step stops before WriteValue. For start 20100315
								// and end 20120320, "0315" <= "0320", so the count is 2012 - 2010
								// + 1 = 3. With end 20120310, "0315" > "0310", so the count is
								// 2012 - 2010 = 2.
								if (Operators.CompareString(startText.Substring(4, 4), endText.Substring(4, 4), false) <= 0)
								{
									num5 = Conversions.ToInteger(endText.Substring(0, 4)) - Conversions.ToInteger(startText.Substring(0, 4)) + 1;
								}
								else
								{
									num5 = Conversions.ToInteger(endText.Substring(0, 4)) - Conversions.ToInteger(startText.Substring(0, 4));
								}
							}
						}
						// The computed count is written back into the same in-memory row. It
						// reaches storage only through the UpdateRows call after the loop, so every
						// row of this company is updated before any is saved.
						dataTable2.Rows[i][StringTable.aeq()] = num5;
					}
					// UpdateRows writes under the aeU table argument, while the rows were read
					// under aeI. It receives the whole per-company table, including the counts set
					// above.
					importer.UpdateRows(StartupChecks.DataSource, FormatPath(dataTable.Rows[(int)num2][StringTable.kZ()].ToString()), StringTable.aeU(), dataTable2);
					// num2 advances inside this checked block, after UpdateRows. Each company's
					// rows are therefore handed over before the next company is queried.
					num2 += 1L;
				}
			}
			// The step reaches WriteValue and RunBatch only after every company's rows have been
			// computed and passed to UpdateRows.
			importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), this.outputPath);
			importer.RunBatch(StartupChecks.DataSource);
			importer.Disconnect();
			
			AppConfig.UserRole = this.outputPath;
		}
	}
}
