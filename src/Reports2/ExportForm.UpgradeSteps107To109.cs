/*
 * Three upgrade steps run on a BackgroundWorker, and each one works on every store listed by a
 * single query. Each method follows the same path. It checks StartupChecks.IsUpgradeCandidate,
 * reports progress 1 and tests cancelRequested. Otherwise it opens an importer copy, builds a
 * SchemaNode and queries the store list. For a non-empty list it puts the per-store calls between
 * one BeginBatch and a closing WriteValue, RunBatch and Disconnect. The form fields outputPath,
 * cancelRequested and currentState are read or written by all three methods, and outputPath is
 * stored in AppConfig.UserRole on every path except cancellation. The methods differ only in the
 * per-store calls: CreateIndex calls, AddColumn calls, or a CreateTable followed by AddColumn and
 * Convert calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using App.Controls;
using Branches;
using App;
using Localization;

namespace Reports2
{
	public partial class ExportForm : ScaledForm
	{
		/// <summary>
		/// Takes the BackgroundWorker that carries its progress. That worker needs
		/// WorkerReportsProgress set, or ReportProgress throws InvalidOperationException. There are
		/// three outcomes: not an upgrade candidate, cancelled, or run. Every outcome except
		/// cancellation ends with AppConfig.UserRole set to outputPath. Per store it makes 24
		/// CreateIndex calls against table CachedString3160, so 3 stores mean 72 calls before WriteValue.
		/// </summary>
		public void ExportBasicRows(BackgroundWorker worker)
		{
			// This is the only path that returns before ReportProgress, so the worker raises no
			// ProgressChanged event for it. The caller still ends up with UserRole equal to
			// outputPath, the same result as a completed run.
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			// Progress value 1 is reported before the cancel check, so a cancelled run still
			// raises one progress event. The integer is passed as the percentProgress argument of
			// ReportProgress.
			worker.ReportProgress(1);
			// cancelRequested is read only at this point. Once the importer is opened, the loop
			// and the batch run to the end without looking at the flag again.
			if (cancelRequested)
			{
				// The cancelled branch opens no importer, so there is nothing to disconnect. It
				// leaves AppConfig.UserRole unchanged, and currentState is the only state it
				// writes.
				currentState = ExportState.Active;
			}
			else
			{
				// Every later importer call in this method goes through this one local reference,
				// up to and including the final Disconnect.
				ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
				// The value 1500 is assigned once, before QueryTable and before any batch call on
				// this importer. All three methods use the same value.
				importer.CommandTimeout = 1500;
				SchemaNode schema = new SchemaNode();
				// Reset runs on the new node before any property is assigned. The six assignments
				// that follow are therefore the last writes to those properties before the node is
				// passed to QueryTable.
				schema.Reset();
				// Title and Description take the data source and the scope. These are the same two
				// values later passed as the first two arguments of WriteValue.
				schema.Title = StartupChecks.DataSource;
				schema.Description = StartupChecks.Scope;
				schema.Note = StringTable.LoadString1141();
				schema.Label = StringTable.CachedString846();
				// The column key LoadString1142 given to TableColumn here is the same key the loop
				// reads from each row; change both together. The label key CachedString846 is
				// shared with the line above.
				schema.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.LoadString1142());
				// Destination is the last property set. QueryTable is called on the next line,
				// with all six properties filled.
				schema.Destination = StringTable.LoadString1143();
				// Each row of the returned table stands for one store, and the loop below makes
				// its whole list of calls once per row.
				DataTable dataTable = importer.QueryTable(schema);
				// When no stores are listed, the importer still gets Disconnect and UserRole is still
				// set, but BeginBatch, WriteValue and RunBatch are skipped.
				if (dataTable.Rows.Count == 0)
				{
					importer.Disconnect();
					AppConfig.UserRole = outputPath;
				}
				else
				{
					// Progress value 2 is reported only when at least one store row came back. An
					// empty list therefore ends after value 1.
					worker.ReportProgress(2);
					// BeginBatch runs once for the whole batch, after the empty check, so it pairs
					// with exactly one WriteValue, RunBatch and Disconnect sequence below.
					importer.BeginBatch();
					// Count is at least 1 here, so num is Count - 1 and never negative. With 3
					// rows num is 2, and i runs 0, 1, 2. The checked context throws
					// OverflowException instead of wrapping if this arithmetic ever overflows.
					int num = checked(dataTable.Rows.Count - 1);
					for (int i = 0; i <= num; i = checked(i + 1))
					{
						// The store name is read again from column LoadString1142 and passed
						// through FormatPath on every call. That key must match the one given to
						// TableColumn when the schema was built, or the DataRow indexer throws
						// ArgumentException. A null field comes back as DBNull.Value, so ToString
						// does not throw on it. Any exception here leaves the method before WriteValue,
						// RunBatch, Disconnect and the UserRole assignment.
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3213());
						// All 24 calls in this body share their first three arguments. Only the
						// last argument changes, running from CachedString3213 through
						// CachedString3236 in order.
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3214());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3215());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3216());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3217());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3218());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3219());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3220());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3221());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3222());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3223());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3224());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3225());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3226());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3227());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3228());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3229());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3230());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3231());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3232());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3233());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3234());
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3235());
						// This is the last call for a store. All 24 calls for row i finish before
						// row i + 1 starts, so the importer receives the calls grouped by store.
						importer.CreateIndex(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3236());
					}
					// WriteValue runs once after every store is done, not per store. It is given the
					// same outputPath that is then stored in AppConfig.UserRole.
					importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1482(), outputPath);
					// RunBatch comes after the loop and WriteValue and before Disconnect. It takes
					// only the data source, not a store path.
					importer.RunBatch(StartupChecks.DataSource);
					// Disconnect is the last importer call on both the empty and the non-empty path.
					importer.Disconnect();
					// UserRole is assigned only after Disconnect returns. If any importer call
					// above throws, UserRole keeps whatever value it had before.
					AppConfig.UserRole = outputPath;
				}
			}
		}

		/// <summary>
		/// Same skeleton as ExportBasicRows. Per store it makes 36 AddColumn calls on table
		/// CachedString3160, in three runs of 12. Within a run the fifth argument, the level and
		/// the two trailing numbers are shared. So 2 stores mean 72 calls before WriteValue.
		/// </summary>
		public void ExportDetailRows(BackgroundWorker worker)
		{
			// This is the same early exit as in ExportBasicRows: no progress event, and UserRole
			// set to outputPath.
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			// As in the other methods, value 1 is reported before the cancel flag is checked.
			worker.ReportProgress(1);
			if (cancelRequested)
			{
				// Cancelling here writes only currentState. No importer is opened and UserRole is
				// not touched.
				currentState = ExportState.Active;
			}
			else
			{
				// Each of the three methods opens its own importer with OpenCopy and closes it
				// with its own Disconnect. Nothing is shared between them except the form fields
				// and StartupChecks.
				ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
				// The same timeout as in ExportBasicRows is set before the query.
				importer.CommandTimeout = 1500;
				SchemaNode schema = new SchemaNode();
				schema.Reset();
				schema.Title = StartupChecks.DataSource;
				schema.Description = StartupChecks.Scope;
				schema.Note = StringTable.LoadString1141();
				schema.Label = StringTable.CachedString846();
				// The schema is built exactly as in ExportBasicRows. The key LoadString1142 passed
				// to TableColumn must stay equal to the key the loop reads from each row.
				schema.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.LoadString1142());
				schema.Destination = StringTable.LoadString1143();
				// The store list comes from the same query as in the other two methods, so all
				// three steps visit the same stores, provided the list does not change between
				// calls.
				DataTable dataTable = importer.QueryTable(schema);
				// As in ExportBasicRows, an empty store list skips BeginBatch, WriteValue and RunBatch.
				if (dataTable.Rows.Count == 0)
				{
					importer.Disconnect();
					AppConfig.UserRole = outputPath;
				}
				else
				{
					// Reached only with at least one store row, so value 2 always follows value 1
					// on this path.
					worker.ReportProgress(2);
					// BeginBatch is called once, before any AddColumn call. WriteValue, RunBatch
					// and Disconnect each follow once after the loop.
					importer.BeginBatch();
					// With 4 rows num is 3, so i takes 0 to 3 and the body makes 4 × 36 = 144
					// AddColumn calls before WriteValue.
					int num = checked(dataTable.Rows.Count - 1);
					for (int i = 0; i <= num; i = checked(i + 1))
					{
						// This is the first run of 12. Its column names are CachedString3237 and
						// CachedString3239 to CachedString3249, each with CachedString3238 as the
						// fifth argument, Level6, 3 and 0. CachedString3238 appears only in the
						// fifth position, never as a column name.
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3237(), StringTable.CachedString3238(), ImportBase.Level.Level6, 3, 0);
						// FormatPath gets the same row value on all 36 calls for a store. All 36
						// columns target one store path only if FormatPath returns the same result
						// for the same input each time.
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3239(), StringTable.CachedString3238(), ImportBase.Level.Level6, 3, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3240(), StringTable.CachedString3238(), ImportBase.Level.Level6, 3, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3241(), StringTable.CachedString3238(), ImportBase.Level.Level6, 3, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3242(), StringTable.CachedString3238(), ImportBase.Level.Level6, 3, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3243(), StringTable.CachedString3238(), ImportBase.Level.Level6, 3, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3244(), StringTable.CachedString3238(), ImportBase.Level.Level6, 3, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3245(), StringTable.CachedString3238(), ImportBase.Level.Level6, 3, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3246(), StringTable.CachedString3238(), ImportBase.Level.Level6, 3, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3247(), StringTable.CachedString3238(), ImportBase.Level.Level6, 3, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3248(), StringTable.CachedString3238(), ImportBase.Level.Level6, 3, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3249(), StringTable.CachedString3238(), ImportBase.Level.Level6, 3, 0);
						// This is the second run of 12. Its names are CachedString3250 to
						// CachedString3261, each with CachedString3185, Level4, 1 and 0.
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3250(), StringTable.CachedString3185(), ImportBase.Level.Level4, 1, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3251(), StringTable.CachedString3185(), ImportBase.Level.Level4, 1, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3252(), StringTable.CachedString3185(), ImportBase.Level.Level4, 1, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3253(), StringTable.CachedString3185(), ImportBase.Level.Level4, 1, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3254(), StringTable.CachedString3185(), ImportBase.Level.Level4, 1, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3255(), StringTable.CachedString3185(), ImportBase.Level.Level4, 1, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3256(), StringTable.CachedString3185(), ImportBase.Level.Level4, 1, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3257(), StringTable.CachedString3185(), ImportBase.Level.Level4, 1, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3258(), StringTable.CachedString3185(), ImportBase.Level.Level4, 1, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3259(), StringTable.CachedString3185(), ImportBase.Level.Level4, 1, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3260(), StringTable.CachedString3185(), ImportBase.Level.Level4, 1, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3261(), StringTable.CachedString3185(), ImportBase.Level.Level4, 1, 0);
						// This is the third run of 12. Its names are CachedString3262 to
						// CachedString3273, each with CachedString3161, Level6, 2 and 0. A column
						// added to one of the runs should copy that run's fifth argument, level
						// and numbers to keep the run uniform.
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3262(), StringTable.CachedString3161(), ImportBase.Level.Level6, 2, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3263(), StringTable.CachedString3161(), ImportBase.Level.Level6, 2, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3264(), StringTable.CachedString3161(), ImportBase.Level.Level6, 2, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3265(), StringTable.CachedString3161(), ImportBase.Level.Level6, 2, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3266(), StringTable.CachedString3161(), ImportBase.Level.Level6, 2, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3267(), StringTable.CachedString3161(), ImportBase.Level.Level6, 2, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3268(), StringTable.CachedString3161(), ImportBase.Level.Level6, 2, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3269(), StringTable.CachedString3161(), ImportBase.Level.Level6, 2, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3270(), StringTable.CachedString3161(), ImportBase.Level.Level6, 2, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3271(), StringTable.CachedString3161(), ImportBase.Level.Level6, 2, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3272(), StringTable.CachedString3161(), ImportBase.Level.Level6, 2, 0);
						// This is the last of the 36 calls. The names across the three runs are
						// unique and ascend from CachedString3237 to CachedString3273, skipping
						// only CachedString3238.
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3160(), StringTable.CachedString3273(), StringTable.CachedString3161(), ImportBase.Level.Level6, 2, 0);
					}
					// WriteValue gets the same arguments as in ExportBasicRows, key
					// CachedString1482 and outputPath included, and runs once after every store is
					// done.
					importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1482(), outputPath);
					// RunBatch again takes only the data source and runs once for the whole batch.
					importer.RunBatch(StartupChecks.DataSource);
					// Disconnect is the last importer call on this path, as it is on the
					// empty-list path above.
					importer.Disconnect();
					// UserRole is set after Disconnect, so an exception in any earlier importer
					// call leaves UserRole unchanged.
					AppConfig.UserRole = outputPath;
				}
			}
		}

		/// <summary>
		/// Same skeleton as ExportBasicRows, but every per-store call targets table
		/// CachedString3274 instead of CachedString3160. Per store it makes 54 importer calls: one
		/// with a BuildSchema result, 49 AddColumn calls and 4 Convert calls. So 5 stores mean 270
		/// calls before WriteValue.
		/// </summary>
		public void ExportSummaryRows3(BackgroundWorker worker)
		{
			// Same early exit as the other two methods: no progress event, and UserRole set to
			// outputPath.
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			// Value 1 is reported before the cancel check here too.
			worker.ReportProgress(1);
			if (cancelRequested)
			{
				// As in the other methods, cancelling writes only currentState and opens no
				// importer.
				currentState = ExportState.Active;
			}
			else
			{
				// This method opens its own importer copy, so its batch is separate from the ones
				// in the other two methods.
				ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
				importer.CommandTimeout = 1500;
				SchemaNode schema = new SchemaNode();
				schema.Reset();
				schema.Title = StartupChecks.DataSource;
				schema.Description = StartupChecks.Scope;
				schema.Note = StringTable.LoadString1141();
				schema.Label = StringTable.CachedString846();
				// The schema uses the same keys as the other methods. The key LoadString1142 given
				// to TableColumn has to match the key read in the loop below.
				schema.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.LoadString1142());
				schema.Destination = StringTable.LoadString1143();
				// Even though this method works on table CachedString3274, the store list is
				// queried with the same schema as before.
				DataTable dataTable = importer.QueryTable(schema);
				// As in the other two methods, an empty store list skips BeginBatch, WriteValue and
				// RunBatch.
				if (dataTable.Rows.Count == 0)
				{
					importer.Disconnect();
					AppConfig.UserRole = outputPath;
				}
				else
				{
					// Value 2 is reported only for a non-empty store list.
					worker.ReportProgress(2);
					// Only one batch is opened, even though this method makes 54 calls per store.
					importer.BeginBatch();
					// With a single row num is 0, so the body runs once and makes 54 calls before
					// WriteValue.
					int num = checked(dataTable.Rows.Count - 1);
					for (int i = 0; i <= num; i = checked(i + 1))
					{
						// This BuildSchema-based call is the first step for table CachedString3274
						// in each store. It runs before the 49 AddColumn calls that name the same
						// table. Keep it first when adding entries to this list.
						importer.CreateTable(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), DataTableLoader.BuildSchema(StringTable.CachedString3275()), false);
						// The first three AddColumn calls name LoadString1176, LoadString1175 and
						// LoadString1174, with Level1 10, Level1 12 and Level7 8, each with
						// trailing 0. Unlike the other names they come from LoadString. All 49
						// calls share LoadString1184 as the fifth argument.
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.LoadString1176(), StringTable.LoadString1184(), ImportBase.Level.Level1, 10, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.LoadString1175(), StringTable.LoadString1184(), ImportBase.Level.Level1, 12, 0);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.LoadString1174(), StringTable.LoadString1184(), ImportBase.Level.Level7, 8, 0);
						// These 36 calls, CachedString3276 through CachedString3311, all share
						// Level6, 4 and 2.
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3276(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3277(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3278(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3279(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3280(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3281(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3282(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3283(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3284(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3285(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3286(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3287(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3288(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3289(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3290(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3291(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3292(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3293(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3294(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3295(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3296(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3297(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3298(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3299(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3300(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3301(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3302(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3303(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3304(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3305(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3306(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3307(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3308(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3309(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3310(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3311(), StringTable.LoadString1184(), ImportBase.Level.Level6, 4, 2);
						// These nine calls, CachedString3312 through CachedString3320, keep Level6
						// and the trailing 2 but use 8 instead of 4.
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3312(), StringTable.LoadString1184(), ImportBase.Level.Level6, 8, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3313(), StringTable.LoadString1184(), ImportBase.Level.Level6, 8, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3314(), StringTable.LoadString1184(), ImportBase.Level.Level6, 8, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3315(), StringTable.LoadString1184(), ImportBase.Level.Level6, 8, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3316(), StringTable.LoadString1184(), ImportBase.Level.Level6, 8, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3317(), StringTable.LoadString1184(), ImportBase.Level.Level6, 8, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3318(), StringTable.LoadString1184(), ImportBase.Level.Level6, 8, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3319(), StringTable.LoadString1184(), ImportBase.Level.Level6, 8, 2);
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3320(), StringTable.LoadString1184(), ImportBase.Level.Level6, 8, 2);
						// This last AddColumn, CachedString3321 with Level1, 12 and 0, has the
						// same level and numbers as the second call. It is the first name
						// converted below.
						importer.AddColumn(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3321(), StringTable.LoadString1184(), ImportBase.Level.Level1, 12, 0);
						// Each Convert names a column that an AddColumn call earlier in this same
						// iteration already passed for table CachedString3274: CachedString3321,
						// LoadString1174, LoadString1175 and LoadString1176. Keep these four after
						// the AddColumn calls so that, for every store, each name is processed
						// before it is converted.
						importer.Convert(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.CachedString3321());
						// The three LoadString names are converted in the order LoadString1174,
						// LoadString1175, LoadString1176, the reverse of the order in which
						// AddColumn named them.
						importer.Convert(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.LoadString1174());
						importer.Convert(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.LoadString1175());
						// After this fourth Convert the iteration ends. Every store gets one
						// CreateTable, 49 AddColumn and 4 Convert calls before the next row is
						// read.
						importer.Convert(StartupChecks.DataSource, FormatPath(dataTable.Rows[i][StringTable.LoadString1142()].ToString()), StringTable.CachedString3274(), StringTable.LoadString1176());
					}
					// WriteValue, RunBatch and Disconnect follow the loop in the same order as in
					// the other two methods. WriteValue again gets outputPath, the value then
					// stored in UserRole.
					importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1482(), outputPath);
					// RunBatch runs once after all stores and after WriteValue.
					importer.RunBatch(StartupChecks.DataSource);
					// Disconnect closes out this method's importer copy before UserRole is set.
					importer.Disconnect();
					// This line is reached only if every importer call above returned without
					// throwing. Only then does outputPath replace the earlier UserRole value.
					AppConfig.UserRole = outputPath;
				}
			}
		}
	}
}
