/*
 * Runs a series of per-branch upgrade steps against the active store, one public method per step,
 * each taking the BackgroundWorker that receives its progress reports. Every method has the same
 * shape. If StartupChecks.IsUpgradeCandidate is false, it only copies outputPath into
 * AppConfig.UserRole. Otherwise it reports progress 1, returns early when cancelRequested is set,
 * opens an importer copy and reads the branch list. For each branch it calls AddColumn, Convert,
 * InsertRows or Update on the path FormatPath builds from the branch code, all inside one batch,
 * then records the step with WriteValue, runs the batch and disconnects. Several steps reference
 * columns that other methods here add, such as MarkupCodeField, SurchargeCodeField and
 * FeeTypeField.
 */
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace Reports2
{
	public partial class ExportForm : ScaledForm
	{
		/// <summary>
		/// Inserts one tax-bracket row into every branch's tax-bracket table. The limits and rates
		/// are the same literal values for each branch, while the timestamp and token are fetched
		/// per row. Progress 1 is reported on entry to the upgrade path, and progress 2 only once
		/// at least one branch is found.
		/// </summary>
		public void ExportBasePrices(BackgroundWorker worker)
		{
			// When the store is not an upgrade candidate, the method only copies outputPath into
			// AppConfig.UserRole: it reports no progress and opens no importer.
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = this.outputPath;
			}
			else
			{
				// Progress is reported before the cancel check, so a cancelled run still reports
				// 1. BackgroundWorker.ReportProgress throws InvalidOperationException when the
				// worker does not report progress, and nothing here catches it.
				worker.ReportProgress(1);
				if (this.cancelRequested)
				{
					// The cancel path returns after setting currentState. It opens no importer and
					// leaves AppConfig.UserRole unchanged, unlike the other exits that return
					// normally.
					this.currentState = ExportForm.ExportState.Active;
				}
				else
				{
					// Each step creates its own importer from the active store, and all calls
					// below go through that one instance. WriteValue, RunBatch and Prepare must run on
					// the same importer that ran BeginBatch.
					ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
					// The timeout is set on this copy before the branch query, so it covers
					// QueryTable and every later call made through importer.
					importer.CommandTimeout = 1500;
					SchemaNode query = new SchemaNode();
					SectionDef section;
					section = new SectionDef();
					// Reset runs before any field is filled, and the same Reset-then-fill order is
					// repeated in each method of this class.
					query.Reset();
					// Title and Description come from StartupChecks. The same DataSource value is
					// the first argument of every per-branch call, of WriteValue and of RunBatch,
					// and it is the Key of every section.
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.Scope;
					query.Note = StringTable.BranchTable();
					// Label gets CachedString846, the same string later passed as the first
					// TableColumn argument and set as Footer on every section.
					query.Label = StringTable.CachedString846();
					// The selected column is built through importer.TableColumn, so the branch code
					// column name is produced in the importer's own form. The same call shape is
					// reused for every field name built later.
					query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.BranchCodeField());
					query.Destination = StringTable.BranchSortField();
					// The result holds one row per branch; the loop below reads only the
					// BranchCodeField column of each row.
					DataTable dataTable = importer.QueryTable(query);
					// With no branches, Prepare and the setting restore still run, but WriteValue is
					// never called, so the step is not recorded in this case.
					if (dataTable.Rows.Count == 0)
					{
						// This importer has only run QueryTable. BeginBatch was never called, so
						// there is no batch to run before Disconnect.
						importer.Disconnect();
						AppConfig.UserRole = this.outputPath;
					}
					else
					{
						// Progress 2 is reported only when at least one branch exists, and before
						// the batch opens.
						worker.ReportProgress(2);
						// BeginBatch opens the batch that RunBatch runs after the loop; every
						// per-branch call made between them is part of that batch.
						importer.BeginBatch();
						// lastRow is an inclusive bound. With 3 branches it is 2, and the loop
						// visits rows 0, 1 and 2. The subtraction cannot go below zero because the
						// empty case was handled above.
						int lastRow = checked(dataTable.Rows.Count - 1);
						int row = 0;
						// Inside this checked block, row++ throws OverflowException instead of
						// wrapping. row never goes past lastRow + 1, which equals Rows.Count.
						checked
						{
							while (row <= lastRow)
							{
								// A fresh table is built from the tax-bracket schema on every
								// pass. This way each InsertRows call below receives exactly one new
								// row for that branch and not the rows of earlier branches.
								DataTable dataTable2 = importer.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.TaxBracketTable()));
								DataRow dataRow = dataTable2.NewRow();
								// The code field gets the same LoadString489 value for every
								// branch, so every branch receives a row with an identical code.
								dataRow[StringTable.CodeField()] = StringTable.LoadString489();
								// The nine limit fields take fixed values that fall from 255000 in
								// field 1 to 31250 in field 9. They do not depend on the branch.
								dataRow[StringTable.LimitField1()] = 255000;
								dataRow[StringTable.LimitField2()] = 209000;
								dataRow[StringTable.LimitField3()] = 162250;
								dataRow[StringTable.LimitField4()] = 126500;
								dataRow[StringTable.LimitField5()] = 98875;
								dataRow[StringTable.LimitField6()] = 76875;
								dataRow[StringTable.LimitField7()] = 57125;
								dataRow[StringTable.LimitField8()] = 48750;
								dataRow[StringTable.LimitField9()] = 31250;
								// Four rate groups, A to D, follow, each with nine values that
								// strictly decrease from field 1 to field 9. Groups B, C and D end
								// with the integer literal 0; every other rate is a double
								// literal.
								dataRow[StringTable.RateFieldA1()] = 37.50;
								dataRow[StringTable.RateFieldA2()] = 33.50;
								dataRow[StringTable.RateFieldA3()] = 30.00;
								dataRow[StringTable.RateFieldA4()] = 25.00;
								dataRow[StringTable.RateFieldA5()] = 22.50;
								dataRow[StringTable.RateFieldA6()] = 20.00;
								dataRow[StringTable.RateFieldA7()] = 15.00;
								dataRow[StringTable.RateFieldA8()] = 12.50;
								dataRow[StringTable.RateFieldA9()] = 10.00;
								dataRow[StringTable.RateFieldB1()] = 25.00;
								dataRow[StringTable.RateFieldB2()] = 22.00;
								dataRow[StringTable.RateFieldB3()] = 20.00;
								dataRow[StringTable.RateFieldB4()] = 15.00;
								dataRow[StringTable.RateFieldB5()] = 12.00;
								dataRow[StringTable.RateFieldB6()] = 11.00;
								dataRow[StringTable.RateFieldB7()] = 9.00;
								dataRow[StringTable.RateFieldB8()] = 6.00;
								dataRow[StringTable.RateFieldB9()] = 0;
								dataRow[StringTable.RateFieldC1()] = 37.50;
								dataRow[StringTable.RateFieldC2()] = 33.50;
								dataRow[StringTable.RateFieldC3()] = 30.00;
								dataRow[StringTable.RateFieldC4()] = 25.00;
								dataRow[StringTable.RateFieldC5()] = 21.00;
								dataRow[StringTable.RateFieldC6()] = 19.00;
								dataRow[StringTable.RateFieldC7()] = 16.00;
								dataRow[StringTable.RateFieldC8()] = 10.50;
								dataRow[StringTable.RateFieldC9()] = 0;
								dataRow[StringTable.RateFieldD1()] = 50.00;
								dataRow[StringTable.RateFieldD2()] = 45.00;
								dataRow[StringTable.RateFieldD3()] = 40.00;
								dataRow[StringTable.RateFieldD4()] = 35.00;
								dataRow[StringTable.RateFieldD5()] = 30.00;
								dataRow[StringTable.RateFieldD6()] = 27.00;
								dataRow[StringTable.RateFieldD7()] = 22.00;
								dataRow[StringTable.RateFieldD8()] = 15.00;
								dataRow[StringTable.RateFieldD9()] = 0;
								// ReadTimestamp is called once per branch inside the loop, so rows
								// inserted for different branches can carry different creation
								// times.
								dataRow[StringTable.CreatedAtField()] = importer.ReadTimestamp();
								dataRow[StringTable.CreatedByField()] = StringTable.SystemUserName();
								// CreateToken is called once per row, so each branch's row holds
								// the result of its own call.
								dataRow[StringTable.TokenField()] = Utilities.CreateToken();
								// The row must be added to dataTable2 before InsertRows, because
								// InsertRows is given the whole table, not the row.
								dataTable2.Rows.Add(dataRow);
								// The target path is FormatPath applied to the row's branch code
								// as text. The same expression selects the target in every
								// per-branch call in this class.
								importer.InsertRows(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.TaxBracketTable(), dataTable2);
								row++;
							}
							// WriteValue runs once, after every branch has been handled, and records the
							// step name together with outputPath. If any branch call throws, this
							// line is never reached and the step stays unrecorded.
							importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UpgradeStepName(), this.outputPath);
							// RunBatch, then Prepare, then the setting restore always follow WriteValue
							// in this order in every step here. Prepare is also the only cleanup
							// call on the no-branch path.
							importer.RunBatch(StartupChecks.DataSource);
							// Disconnect follows RunBatch and closes the importer copy opened at
							// the start of this method.
							importer.Disconnect();
							// Copying outputPath into AppConfig.UserRole is the last action on
							// each exit that returns normally, except cancellation.
							AppConfig.UserRole = this.outputPath;
						}
					}
				}
			}
		}

		/// <summary>
		/// Changes the item table of every branch: two AddColumn calls on the rate and code fields,
		/// followed by a Convert on the code field.
		/// </summary>
		public void ExportDiscountRows(BackgroundWorker worker)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = this.outputPath;
			}
			else
			{
				worker.ReportProgress(1);
				if (this.cancelRequested)
				{
					this.currentState = ExportForm.ExportState.Active;
				}
				else
				{
					// This step opens its own importer copy and sets the same timeout before the
					// branch query.
					ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
					importer.CommandTimeout = 1500;
					SchemaNode query = new SchemaNode();
					query.Reset();
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.Scope;
					query.Note = StringTable.BranchTable();
					query.Label = StringTable.CachedString846();
					// The branch query is built exactly as in ExportBasePrices, so both steps
					// visit the same branches in the same row order.
					query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.BranchCodeField());
					query.Destination = StringTable.BranchSortField();
					DataTable dataTable = importer.QueryTable(query);
					if (dataTable.Rows.Count == 0)
					{
						importer.Disconnect();
						AppConfig.UserRole = this.outputPath;
					}
					else
					{
						worker.ReportProgress(2);
						// ReportProgress(2) comes before BeginBatch, the same order as in the
						// first step.
						importer.BeginBatch();
						// Same inclusive bound as before: a single branch gives lastRow 0 and one
						// pass.
						int lastRow = checked(dataTable.Rows.Count - 1);
						int row = 0;
						checked
						{
							while (row <= lastRow)
							{
								// The two AddColumn calls pass different levels and numeric pairs
								// (4, 2 and 12, 0). Both numbers are passed exactly as given.
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.ItemTable(), StringTable.RateField(), StringTable.CachedString224(), ImportBase.Level.Level6, 4, 2);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.ItemTable(), StringTable.CodeField(), StringTable.CachedString224(), ImportBase.Level.Level1, 12, 0);
								// Convert on the code field runs only after both AddColumn calls for
								// the same branch have finished.
								importer.Convert(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.ItemTable(), StringTable.CodeField());
								// row++ follows the Convert call. An exception from any of the
								// three calls propagates out of the loop, and the remaining
								// branches are skipped.
								row++;
							}
							// WriteValue records UpgradeStepName with outputPath once for each
							// completed run of this method, not once per branch.
							importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UpgradeStepName(), this.outputPath);
							importer.RunBatch(StartupChecks.DataSource);
							importer.Disconnect();
							AppConfig.UserRole = this.outputPath;
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies one section per branch to the item table. The section's Code is built from the
		/// tier field and the escaped tier table name, and value slots 0 and 1 reference the code
		/// and rate fields with their key suffixes. A single SectionDef is reused for every branch.
		/// </summary>
		public void ExportTierLinks(BackgroundWorker worker)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = this.outputPath;
			}
			else
			{
				worker.ReportProgress(1);
				if (this.cancelRequested)
				{
					this.currentState = ExportForm.ExportState.Active;
				}
				else
				{
					ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
					importer.CommandTimeout = 1500;
					SchemaNode query = new SchemaNode();
					SectionDef section;
					section = new SectionDef();
					query.Reset();
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.Scope;
					query.Note = StringTable.BranchTable();
					query.Label = StringTable.CachedString846();
					query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.BranchCodeField());
					query.Destination = StringTable.BranchSortField();
					DataTable dataTable = importer.QueryTable(query);
					if (dataTable.Rows.Count == 0)
					{
						importer.Disconnect();
						AppConfig.UserRole = this.outputPath;
					}
					else
					{
						worker.ReportProgress(2);
						importer.BeginBatch();
						int lastRow = checked(dataTable.Rows.Count - 1);
						int row = 0;
						checked
						{
							while (row <= lastRow)
							{
								// Reset clears the values the previous branch left in the shared
								// section before its fields are filled again.
								section.Reset();
								section.Key = StartupChecks.DataSource;
								// Group holds the formatted branch path, the only section value
								// that changes between passes.
								section.Group = this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString());
								section.Header = StringTable.ItemTable();
								section.Footer = StringTable.CachedString846();
								// Code joins TableColumn(CachedString846, TierField),
								// CachedString215, the escaped tier table name and
								// CachedString216. Only the table name goes through EscapeValue;
								// the separators are added as they are.
								section.Code = importer.TableColumn(StringTable.CachedString846(), StringTable.TierField()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.TierTableName()) + StringTable.CachedString216();
								// Value slots 0 and 1 are filled in that order before Update is
								// called.
								section.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.CodeField()) + StringTable.CodeKeySuffix());
								section.SetValueAt(1, importer.TableColumn(StringTable.CachedString846(), StringTable.RateField()) + StringTable.RateKeySuffix());
								// Update receives the section only after Key, Group, Header,
								// Footer, Code and both value slots are set.
								importer.Update(section);
								row++;
							}
							importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UpgradeStepName(), this.outputPath);
							importer.RunBatch(StartupChecks.DataSource);
							importer.Disconnect();
							AppConfig.UserRole = this.outputPath;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds the line-type field to both the ledger table and the journal table of every branch.
		/// That is two AddColumn calls per branch, each passing LineTypeAfterField as the fifth
		/// argument and Level1, 1 and 0 as the rest.
		/// </summary>
		public void ExportHeaders(BackgroundWorker worker)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = this.outputPath;
			}
			else
			{
				worker.ReportProgress(1);
				if (this.cancelRequested)
				{
					this.currentState = ExportForm.ExportState.Active;
				}
				else
				{
					ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
					importer.CommandTimeout = 1500;
					SchemaNode query = new SchemaNode();
					string text;
					text = StringTable.GetText4();
					query.Reset();
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.Scope;
					query.Note = StringTable.BranchTable();
					query.Label = StringTable.CachedString846();
					query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.BranchCodeField());
					query.Destination = StringTable.BranchSortField();
					DataTable dataTable = importer.QueryTable(query);
					if (dataTable.Rows.Count == 0)
					{
						importer.Disconnect();
						AppConfig.UserRole = this.outputPath;
					}
					else
					{
						worker.ReportProgress(2);
						importer.BeginBatch();
						int lastRow = checked(dataTable.Rows.Count - 1);
						int row = 0;
						checked
						{
							while (row <= lastRow)
							{
								// For each branch the ledger call runs before the journal call.
								// The two calls pass identical arguments apart from the table
								// name.
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.LineTypeField(), StringTable.LineTypeAfterField(), ImportBase.Level.Level1, 1, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.JournalTable(), StringTable.LineTypeField(), StringTable.LineTypeAfterField(), ImportBase.Level.Level1, 1, 0);
								row++;
							}
							// WriteValue is reached only after both AddColumn calls have run for
							// every branch.
							importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UpgradeStepName(), this.outputPath);
							importer.RunBatch(StartupChecks.DataSource);
							importer.Disconnect();
							AppConfig.UserRole = this.outputPath;
						}
					}
				}
			}
		}

		/// <summary>
		/// For each branch, three sections are built on the ledger table and then the same three on
		/// the journal table, giving six Update calls per branch. Each of the three is keyed on
		/// the line-type field with its own suffix.
		/// </summary>
		public void ExportDualLines(BackgroundWorker worker)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = this.outputPath;
			}
			else
			{
				worker.ReportProgress(1);
				if (this.cancelRequested)
				{
					this.currentState = ExportForm.ExportState.Active;
				}
				else
				{
					ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
					importer.CommandTimeout = 1500;
					SchemaNode query = new SchemaNode();
					SectionDef section;
					// Three SectionDef objects are created once and reused for both tables of
					// every branch. section carries TrueValue as its Code, linkSection the
					// link-table text, and accountSection the two-pair account text.
					section = new SectionDef();
					SectionDef linkSection;
					linkSection = new SectionDef();
					SectionDef accountSection;
					accountSection = new SectionDef();
					string text;
					text = StringTable.GetText4();
					query.Reset();
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.Scope;
					query.Note = StringTable.BranchTable();
					query.Label = StringTable.CachedString846();
					query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.BranchCodeField());
					query.Destination = StringTable.BranchSortField();
					DataTable dataTable = importer.QueryTable(query);
					if (dataTable.Rows.Count == 0)
					{
						importer.Disconnect();
						AppConfig.UserRole = this.outputPath;
					}
					else
					{
						worker.ReportProgress(2);
						importer.BeginBatch();
						int lastRow = checked(dataTable.Rows.Count - 1);
						int row = 0;
						checked
						{
							while (row <= lastRow)
							{
								section.Reset();
								section.Key = StartupChecks.DataSource;
								section.Group = this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString());
								section.Header = StringTable.LedgerTable();
								section.Footer = StringTable.CachedString846();
								// text holds the TrueValue result here and is reassigned for the
								// Code of each following section.
								text = importer.TrueValue();
								section.Code = text;
								// All three sections fill slot 0 from TableColumn(CachedString846,
								// LineTypeField) plus their own suffix: LineTypeKeySuffix,
								// LinkKeySuffix and AccountKeySuffix.
								section.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.LineTypeField()) + StringTable.LineTypeKeySuffix());
								importer.Update(section);
								// linkSection is Reset before use. Its Code has the same shape as
								// the tier text in ExportTierLinks, but uses LineLinkField and
								// LinkTableName.
								linkSection.Reset();
								linkSection.Key = StartupChecks.DataSource;
								linkSection.Group = this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString());
								linkSection.Header = StringTable.LedgerTable();
								linkSection.Footer = StringTable.CachedString846();
								text = importer.TableColumn(StringTable.CachedString846(), StringTable.LineLinkField()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.LinkTableName()) + StringTable.CachedString216();
								linkSection.Code = text;
								linkSection.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.LineTypeField()) + StringTable.LinkKeySuffix());
								importer.Update(linkSection);
								// This Reset clears linkSection after its Update. accountSection
								// is filled without a Reset, so on each pass it relies on Key,
								// Group, Header, Footer, Code and slot 0 all being assigned below.
								linkSection.Reset();
								accountSection.Key = StartupChecks.DataSource;
								accountSection.Group = this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString());
								accountSection.Header = StringTable.LedgerTable();
								accountSection.Footer = StringTable.CachedString846();
								// The account text joins two field-table pairs, first with the
								// account table and then with the sub-account table. The two pairs
								// are separated by CachedString217, the result of
								// importer.OrKeyword(), and CachedString217 again.
								text = importer.TableColumn(StringTable.CachedString846(), StringTable.AccountField()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.AccountTableName()) + StringTable.CachedString216() + StringTable.CachedString217() + importer.OrKeyword() + StringTable.CachedString217() + importer.TableColumn(StringTable.CachedString846(), StringTable.AccountField()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.SubAccountTableName()) + StringTable.CachedString216();
								accountSection.Code = text;
								accountSection.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.LineTypeField()) + StringTable.AccountKeySuffix());
								importer.Update(accountSection);
								// section is Reset and filled again for the journal table. Apart
								// from Header, the three journal sections match the three ledger
								// sections above.
								section.Reset();
								section.Key = StartupChecks.DataSource;
								section.Group = this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString());
								section.Header = StringTable.JournalTable();
								section.Footer = StringTable.CachedString846();
								text = importer.TrueValue();
								section.Code = text;
								section.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.LineTypeField()) + StringTable.LineTypeKeySuffix());
								importer.Update(section);
								// linkSection is Reset again here, so the ledger pass leaves
								// nothing in it when the journal pass starts.
								linkSection.Reset();
								linkSection.Key = StartupChecks.DataSource;
								linkSection.Group = this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString());
								linkSection.Header = StringTable.JournalTable();
								linkSection.Footer = StringTable.CachedString846();
								text = importer.TableColumn(StringTable.CachedString846(), StringTable.LineLinkField()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.LinkTableName()) + StringTable.CachedString216();
								linkSection.Code = text;
								linkSection.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.LineTypeField()) + StringTable.LinkKeySuffix());
								importer.Update(linkSection);
								linkSection.Reset();
								accountSection.Key = StartupChecks.DataSource;
								accountSection.Group = this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString());
								accountSection.Header = StringTable.JournalTable();
								accountSection.Footer = StringTable.CachedString846();
								text = importer.TableColumn(StringTable.CachedString846(), StringTable.AccountField()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.AccountTableName()) + StringTable.CachedString216() + StringTable.CachedString217() + importer.OrKeyword() + StringTable.CachedString217() + importer.TableColumn(StringTable.CachedString846(), StringTable.AccountField()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.SubAccountTableName()) + StringTable.CachedString216();
								accountSection.Code = text;
								accountSection.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.LineTypeField()) + StringTable.AccountKeySuffix());
								importer.Update(accountSection);
								// row advances only after all six Update calls for this branch
								// have run.
								row++;
							}
							importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UpgradeStepName(), this.outputPath);
							importer.RunBatch(StartupChecks.DataSource);
							importer.Disconnect();
							AppConfig.UserRole = this.outputPath;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds five columns to every branch's item table: MarkupCodeField at Level1 with 10 and 0,
		/// two flag fields at Level4 with 1 and 0, and two name fields at Level1 with 50 and 0.
		/// </summary>
		public void ExportMarkups(BackgroundWorker worker)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = this.outputPath;
			}
			else
			{
				worker.ReportProgress(1);
				if (this.cancelRequested)
				{
					this.currentState = ExportForm.ExportState.Active;
				}
				else
				{
					ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
					importer.CommandTimeout = 1500;
					SchemaNode query = new SchemaNode();
					string text;
					text = StringTable.GetText4();
					query.Reset();
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.Scope;
					query.Note = StringTable.BranchTable();
					query.Label = StringTable.CachedString846();
					query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.BranchCodeField());
					query.Destination = StringTable.BranchSortField();
					DataTable dataTable = importer.QueryTable(query);
					if (dataTable.Rows.Count == 0)
					{
						importer.Disconnect();
						AppConfig.UserRole = this.outputPath;
					}
					else
					{
						worker.ReportProgress(2);
						importer.BeginBatch();
						int lastRow = checked(dataTable.Rows.Count - 1);
						int row = 0;
						checked
						{
							while (row <= lastRow)
							{
								// The first three calls pass MarkupAfterField as the fifth
								// argument and the two name calls pass NameAfterField. The five
								// calls run in this order for each branch.
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.ItemTable(), StringTable.MarkupCodeField(), StringTable.MarkupAfterField(), ImportBase.Level.Level1, 10, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.ItemTable(), StringTable.MarkupFlagField1(), StringTable.MarkupAfterField(), ImportBase.Level.Level4, 1, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.ItemTable(), StringTable.MarkupFlagField2(), StringTable.MarkupAfterField(), ImportBase.Level.Level4, 1, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.ItemTable(), StringTable.MarkupNameField1(), StringTable.NameAfterField(), ImportBase.Level.Level1, 50, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.ItemTable(), StringTable.MarkupNameField2(), StringTable.NameAfterField(), ImportBase.Level.Level1, 50, 0);
								row++;
							}
							importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UpgradeStepName(), this.outputPath);
							importer.RunBatch(StartupChecks.DataSource);
							importer.Disconnect();
							AppConfig.UserRole = this.outputPath;
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies one section per branch to the item table. Its Code joins the tier field with the
		/// escaped markup table name, and slot 0 references MarkupCodeField with CodeIndexSuffix.
		/// MarkupCodeField is the column that ExportMarkups adds to the same item table.
		/// </summary>
		public void ExportCostRows(BackgroundWorker worker)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = this.outputPath;
			}
			else
			{
				worker.ReportProgress(1);
				if (this.cancelRequested)
				{
					this.currentState = ExportForm.ExportState.Active;
				}
				else
				{
					ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
					importer.CommandTimeout = 1500;
					SchemaNode query = new SchemaNode();
					SectionDef section;
					section = new SectionDef();
					query.Reset();
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.Scope;
					query.Note = StringTable.BranchTable();
					query.Label = StringTable.CachedString846();
					query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.BranchCodeField());
					query.Destination = StringTable.BranchSortField();
					DataTable dataTable = importer.QueryTable(query);
					if (dataTable.Rows.Count == 0)
					{
						importer.Disconnect();
						AppConfig.UserRole = this.outputPath;
					}
					else
					{
						worker.ReportProgress(2);
						importer.BeginBatch();
						int lastRow = checked(dataTable.Rows.Count - 1);
						int row = 0;
						checked
						{
							while (row <= lastRow)
							{
								// The shared section is Reset on every pass, so values from the
								// previous branch are cleared.
								section.Reset();
								section.Key = StartupChecks.DataSource;
								section.Group = this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString());
								section.Header = StringTable.ItemTable();
								section.Footer = StringTable.CachedString846();
								// This Code has the same shape as the tier text in
								// ExportTierLinks; only the escaped table name differs,
								// MarkupTableName in place of TierTableName.
								section.Code = importer.TableColumn(StringTable.CachedString846(), StringTable.TierField()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.MarkupTableName()) + StringTable.CachedString216();
								section.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.MarkupCodeField()) + StringTable.CodeIndexSuffix());
								importer.Update(section);
								row++;
							}
							importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UpgradeStepName(), this.outputPath);
							importer.RunBatch(StartupChecks.DataSource);
							importer.Disconnect();
							AppConfig.UserRole = this.outputPath;
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the same five-column layout as ExportMarkups, but on the ledger table and with the
		/// surcharge fields. All five calls pass SurchargeAfterField as the fifth argument.
		/// </summary>
		public void ExportSurcharges(BackgroundWorker worker)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = this.outputPath;
			}
			else
			{
				worker.ReportProgress(1);
				if (this.cancelRequested)
				{
					this.currentState = ExportForm.ExportState.Active;
				}
				else
				{
					ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
					importer.CommandTimeout = 1500;
					SchemaNode query = new SchemaNode();
					string text;
					text = StringTable.GetText4();
					query.Reset();
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.Scope;
					query.Note = StringTable.BranchTable();
					query.Label = StringTable.CachedString846();
					query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.BranchCodeField());
					query.Destination = StringTable.BranchSortField();
					DataTable dataTable = importer.QueryTable(query);
					if (dataTable.Rows.Count == 0)
					{
						importer.Disconnect();
						AppConfig.UserRole = this.outputPath;
					}
					else
					{
						worker.ReportProgress(2);
						importer.BeginBatch();
						int lastRow = checked(dataTable.Rows.Count - 1);
						int row = 0;
						checked
						{
							while (row <= lastRow)
							{
								// The size arguments are 10 for the code, 1 for each flag at
								// Level4 and 50 for each name, and every call passes 0 as the last
								// argument.
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.SurchargeCodeField(), StringTable.SurchargeAfterField(), ImportBase.Level.Level1, 10, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.SurchargeFlagField1(), StringTable.SurchargeAfterField(), ImportBase.Level.Level4, 1, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.SurchargeFlagField2(), StringTable.SurchargeAfterField(), ImportBase.Level.Level4, 1, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.SurchargeNameField1(), StringTable.SurchargeAfterField(), ImportBase.Level.Level1, 50, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.SurchargeNameField2(), StringTable.SurchargeAfterField(), ImportBase.Level.Level1, 50, 0);
								row++;
							}
							importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UpgradeStepName(), this.outputPath);
							importer.RunBatch(StartupChecks.DataSource);
							importer.Disconnect();
							AppConfig.UserRole = this.outputPath;
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies one section per branch to the ledger table. Slot 0 references
		/// SurchargeCodeField, which ExportSurcharges adds to the ledger table.
		/// </summary>
		public void ExportTaxLines(BackgroundWorker worker)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = this.outputPath;
			}
			else
			{
				worker.ReportProgress(1);
				if (this.cancelRequested)
				{
					this.currentState = ExportForm.ExportState.Active;
				}
				else
				{
					ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
					importer.CommandTimeout = 1500;
					SchemaNode query = new SchemaNode();
					SectionDef section;
					section = new SectionDef();
					query.Reset();
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.Scope;
					query.Note = StringTable.BranchTable();
					query.Label = StringTable.CachedString846();
					query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.BranchCodeField());
					query.Destination = StringTable.BranchSortField();
					DataTable dataTable = importer.QueryTable(query);
					if (dataTable.Rows.Count == 0)
					{
						importer.Disconnect();
						AppConfig.UserRole = this.outputPath;
					}
					else
					{
						worker.ReportProgress(2);
						importer.BeginBatch();
						int lastRow = checked(dataTable.Rows.Count - 1);
						int row = 0;
						checked
						{
							while (row <= lastRow)
							{
								// Reset clears the previous branch's section values before this
								// branch's fields are set.
								section.Reset();
								section.Key = StartupChecks.DataSource;
								section.Group = this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString());
								section.Header = StringTable.LedgerTable();
								section.Footer = StringTable.CachedString846();
								// This is the two-pair pattern again: the tax table, then the
								// OrKeyword result framed by CachedString217, then the alternate tax
								// table, all built from the tax link field.
								string text = importer.TableColumn(StringTable.CachedString846(), StringTable.TaxLinkField()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.TaxTableName()) + StringTable.CachedString216() + StringTable.CachedString217() + importer.OrKeyword() + StringTable.CachedString217() + importer.TableColumn(StringTable.CachedString846(), StringTable.TaxLinkField()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.TaxAltTableName()) + StringTable.CachedString216();
								section.Code = text;
								// Slot 0 uses CodeIndexSuffix, the same suffix that ExportCostRows
								// pairs with MarkupCodeField.
								section.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.SurchargeCodeField()) + StringTable.CodeIndexSuffix());
								importer.Update(section);
								row++;
							}
							importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UpgradeStepName(), this.outputPath);
							importer.RunBatch(StartupChecks.DataSource);
							importer.Disconnect();
							AppConfig.UserRole = this.outputPath;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds ten columns to every branch's ledger table, each call passing SurchargeCodeField as
		/// the fifth argument. They are five name fields at Level1 with 50, two flags at Level4
		/// with 1, a reference field with 25, a date field with 8 and a type field with 1.
		/// </summary>
		public void ExportFees(BackgroundWorker worker)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = this.outputPath;
			}
			else
			{
				worker.ReportProgress(1);
				if (this.cancelRequested)
				{
					this.currentState = ExportForm.ExportState.Active;
				}
				else
				{
					ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
					importer.CommandTimeout = 1500;
					SchemaNode query = new SchemaNode();
					string text;
					text = StringTable.GetText4();
					query.Reset();
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.Scope;
					query.Note = StringTable.BranchTable();
					query.Label = StringTable.CachedString846();
					query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.BranchCodeField());
					query.Destination = StringTable.BranchSortField();
					DataTable dataTable = importer.QueryTable(query);
					if (dataTable.Rows.Count == 0)
					{
						importer.Disconnect();
						AppConfig.UserRole = this.outputPath;
					}
					else
					{
						worker.ReportProgress(2);
						importer.BeginBatch();
						int lastRow = checked(dataTable.Rows.Count - 1);
						int row = 0;
						checked
						{
							while (row <= lastRow)
							{
								// The ten calls run in the listed order for each branch, and each
								// one passes 0 as the last argument.
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.FeeNameField1(), StringTable.SurchargeCodeField(), ImportBase.Level.Level1, 50, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.FeeNameField2(), StringTable.SurchargeCodeField(), ImportBase.Level.Level1, 50, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.FeeNameField3(), StringTable.SurchargeCodeField(), ImportBase.Level.Level1, 50, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.FeeFlagField1(), StringTable.SurchargeCodeField(), ImportBase.Level.Level4, 1, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.FeeReferenceField(), StringTable.SurchargeCodeField(), ImportBase.Level.Level1, 25, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.FeeDateField(), StringTable.SurchargeCodeField(), ImportBase.Level.Level1, 8, 0);
								// FeeTypeField, added here, is the column that ExportRebates
								// references in its section's slot 0.
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.FeeTypeField(), StringTable.SurchargeCodeField(), ImportBase.Level.Level1, 1, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.FeeNameField4(), StringTable.SurchargeCodeField(), ImportBase.Level.Level1, 50, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.FeeNameField5(), StringTable.SurchargeCodeField(), ImportBase.Level.Level1, 50, 0);
								importer.AddColumn(StartupChecks.DataSource, this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString()), StringTable.LedgerTable(), StringTable.FeeFlagField2(), StringTable.SurchargeCodeField(), ImportBase.Level.Level4, 1, 0);
								row++;
							}
							importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UpgradeStepName(), this.outputPath);
							importer.RunBatch(StartupChecks.DataSource);
							importer.Disconnect();
							AppConfig.UserRole = this.outputPath;
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies one section per branch to the ledger table with the same two-pair tax text as
		/// ExportTaxLines. Only slot 0 differs: it references FeeTypeField with FeeTypeKeySuffix.
		/// </summary>
		public void ExportRebates(BackgroundWorker worker)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = this.outputPath;
			}
			else
			{
				worker.ReportProgress(1);
				if (this.cancelRequested)
				{
					this.currentState = ExportForm.ExportState.Active;
				}
				else
				{
					ImportBase importer = StartupChecks.ActiveStore.OpenCopy();
					importer.CommandTimeout = 1500;
					SchemaNode query = new SchemaNode();
					SectionDef section;
					section = new SectionDef();
					query.Reset();
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.Scope;
					query.Note = StringTable.BranchTable();
					query.Label = StringTable.CachedString846();
					query.Name = importer.TableColumn(StringTable.CachedString846(), StringTable.BranchCodeField());
					query.Destination = StringTable.BranchSortField();
					DataTable dataTable = importer.QueryTable(query);
					if (dataTable.Rows.Count == 0)
					{
						importer.Disconnect();
						AppConfig.UserRole = this.outputPath;
					}
					else
					{
						worker.ReportProgress(2);
						importer.BeginBatch();
						int lastRow = checked(dataTable.Rows.Count - 1);
						int row = 0;
						checked
						{
							while (row <= lastRow)
							{
								// The shared section is Reset before each branch, as in the other
								// section-based steps.
								section.Reset();
								section.Key = StartupChecks.DataSource;
								section.Group = this.FormatPath(dataTable.Rows[row][StringTable.BranchCodeField()].ToString());
								section.Header = StringTable.LedgerTable();
								section.Footer = StringTable.CachedString846();
								// The text uses only importer and StringTable values, so every
								// branch gets the same Code; Group is what varies.
								string text = importer.TableColumn(StringTable.CachedString846(), StringTable.TaxLinkField()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.TaxTableName()) + StringTable.CachedString216() + StringTable.CachedString217() + importer.OrKeyword() + StringTable.CachedString217() + importer.TableColumn(StringTable.CachedString846(), StringTable.TaxLinkField()) + StringTable.CachedString215() + importer.EscapeValue(StringTable.TaxAltTableName()) + StringTable.CachedString216();
								section.Code = text;
								section.SetValueAt(0, importer.TableColumn(StringTable.CachedString846(), StringTable.FeeTypeField()) + StringTable.FeeTypeKeySuffix());
								importer.Update(section);
								row++;
							}
							// WriteValue runs once, after the loop has updated every branch,
							// followed by RunBatch and Disconnect.
							importer.WriteValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UpgradeStepName(), this.outputPath);
							importer.RunBatch(StartupChecks.DataSource);
							importer.Disconnect();
							AppConfig.UserRole = this.outputPath;
						}
					}
				}
			}
		}
	}
}
