/*
 * Brings a store up to date by running up to twelve upgrade steps in a fixed order and then
 * handing over to an export dialog. Each step runs only if AppConfig.UserRole sorts before that
 * step's version string and no earlier step has failed. Once a step fails, the later ones are
 * skipped. The steps share StartupChecks.ActiveStore, DataSource and Scope. Most steps load the
 * branch list and repeat one schema change in each branch's database, often inside a
 * BeginBatch/RunBatch bracket. User tables and a few shared tables are changed directly. A failed
 * run reports Complete; otherwise the dialog's own state is returned.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using App;
using App.Controls;
using Localization;
using Reports2;

namespace Branches
{
	/// <summary>
	/// StandardModule is the Visual Basic module attribute, so every member here is static and VB
	/// callers can use the members without the class name.
	/// </summary>
	[StandardModule]
	internal sealed class UpgradeRunner
	{
		/// <summary>
		/// Each guard checks the failed flag before the version test. After the first false return,
		/// no later version is even compared. The steps must stay in ascending version order,
		/// because a store several versions behind runs every missing step in one call.
		/// </summary>
		public static ExportForm.ExportState RunUpgrades()
		{
			// Set to true by the first step that returns false, and never reset within the call.
			bool failed = false;
			ExportForm.ExportState state = ExportForm.ExportState.Pending;

			// For example, if UserRole sorts between UpgradeVersion3 and UpgradeVersion4, steps 1
			// to 3 are skipped and steps 4 to 12 run.
			if (!failed && IsOlderThan(StringTable.UpgradeVersion1()))
			{
				failed = !UpgradeStep1();
			}
			if (!failed && IsOlderThan(StringTable.UpgradeVersion2()))
			{
				failed = !UpgradeStep2();
			}
			if (!failed && IsOlderThan(StringTable.UpgradeVersion3()))
			{
				failed = !UpgradeStep3();
			}
			if (!failed && IsOlderThan(StringTable.UpgradeVersion4()))
			{
				failed = !UpgradeStep4();
			}
			if (!failed && IsOlderThan(StringTable.UpgradeVersion5()))
			{
				failed = !UpgradeStep5();
			}
			if (!failed && IsOlderThan(StringTable.UpgradeVersion6()))
			{
				failed = !UpgradeStep6();
			}
			if (!failed && IsOlderThan(StringTable.UpgradeVersion7()))
			{
				failed = !UpgradeStep7();
			}
			if (!failed && IsOlderThan(StringTable.UpgradeVersion8()))
			{
				failed = !UpgradeStep8();
			}
			if (!failed && IsOlderThan(StringTable.UpgradeVersion9()))
			{
				failed = !UpgradeStep9();
			}
			if (!failed && IsOlderThan(StringTable.UpgradeVersion10()))
			{
				failed = !UpgradeStep10();
			}
			if (!failed && IsOlderThan(StringTable.UpgradeVersion11()))
			{
				failed = !UpgradeStep11();
			}
			if (!failed && IsOlderThan(StringTable.UpgradeVersion12()))
			{
				failed = !UpgradeStep12();
			}

			ExportForm.ExportState result;
			// A failure skips the dialog entirely and reports Complete, not the Pending starting
			// value.
			if (failed)
			{
				result = ExportForm.ExportState.Complete;
			}
			else
			{
				ExportForm form = new ExportForm();
				// The dialog is shown only when RunNextStep returns true, but its state is read
				// and the form closed either way.
				if (form.RunNextStep())
				{
					form.ShowDialog();
				}
				state = form.GetState();
				form.Close();
				result = state;
			}
			return result;
		}

		/// <summary>
		/// CompareString with textCompare false is a binary comparison by character code, not by
		/// numeric value. Version strings therefore have to sort as text in the same order as the
		/// steps.
		/// </summary>
		private static bool IsOlderThan(string version)
		{
			return Operators.CompareString(AppConfig.UserRole, version, false) < 0;
		}

		/// <summary>
		/// Builds a query node that reads all columns of one user table from the shared scope. Each
		/// table is passed separately so NormalizeUserTables can fetch the three tables in a single
		/// QueryTables call.
		/// </summary>
		private static SchemaNode CreateUserTableNode(string tableName)
		{
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = tableName;
			node.Name = StartupChecks.ActiveStore.AllColumns();
			node.Destination = StringTable.UserKeyColumn();
			return node;
		}

		/// <summary>
		/// Returns one row per branch with its id column. The name column is added only when
		/// includeName is true. Steps that read the branch name, such as FillStep4AmountValues,
		/// need rows loaded with true, or the column lookup on that row fails.
		/// </summary>
		private static DataTable LoadBranches(bool includeName)
		{
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.Scope;
			node.Note = StringTable.BranchesTable();
			string columns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.BranchesTable(), StringTable.BranchIdColumn());
			// GetText37 is placed between the two qualified column names so the node's Name
			// carries both columns.
			if (includeName)
			{
				columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.BranchesTable(), StringTable.CachedString369());
			}
			node.Name = columns;
			node.Destination = StringTable.BranchOrderColumn();
			return StartupChecks.ActiveStore.QueryTable(node);
		}

		/// <summary>
		/// Joins the prefix, the row's branch id and a suffix. Every per-branch step uses this
		/// name, so all steps reach the same database for the same id.
		/// </summary>
		private static string BranchDatabase(DataRow branch)
		{
			return StringTable.BranchDatabasePrefix() + branch[StringTable.BranchIdColumn()].ToString() + StringTable.CachedString314();
		}

		/// <summary>
		/// Lower-cases user names in users, rights and options so all three tables still match each
		/// other. For users that are not built in, it also rewrites the stored password around the
		/// new name. Step 1 calls this without lowering passwords and step 11 with it.
		/// </summary>
		private static bool NormalizeUserTables(bool lowercasePassword)
		{
			SchemaNode[] nodes = new SchemaNode[3];
			nodes[0] = CreateUserTableNode(StringTable.UsersTable());
			nodes[1] = CreateUserTableNode(StringTable.UserRightsTable());
			nodes[2] = CreateUserTableNode(StringTable.UserOptionsTable());

			DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, nodes);
			DataTable users = tables[0];
			DataTable rights = tables[1];
			DataTable options = tables[2];

			// The name is lowered before the password is re-encrypted, so the new ciphertext is
			// built from the lowered name.
			foreach (DataRow row in users.Rows)
			{
				string userName = row[StringTable.UserNameColumn()].ToString().ToLower();
				row[StringTable.UserNameColumn()] = userName;
				// Built-in users keep their stored password unchanged; only their name is lowered.
				if (!Conversions.ToBoolean(row[StringTable.BuiltInUserColumn()]))
				{
					// Removes the name's length plus 10 characters from the front of the decrypted
					// text. For example, a four-letter name drops the first 14 characters. A
					// decrypted text shorter than that makes Substring throw, and the exception
					// leaves this method before any table is written.
					string password = CryptoHelper.DecryptString(row[StringTable.PasswordColumn()].ToString(), StartupChecks.CipherKey, StartupChecks.CipherIv).Substring(checked(userName.Length + 10));
					if (lowercasePassword)
					{
						password = password.ToLower();
					}
					// The name, PasswordSeparator and password are joined, then encrypted with the
					// same key and IV used to decrypt.
					row[StringTable.PasswordColumn()] = CryptoHelper.EncryptString(userName + StringTable.PasswordSeparator() + password, StartupChecks.CipherKey, StartupChecks.CipherIv);
				}
			}

			// Right names are lowered as well as user names, so later matches on either column see
			// lower case only.
			foreach (DataRow row in rights.Rows)
			{
				row[StringTable.UserNameColumn()] = row[StringTable.UserNameColumn()].ToString().ToLower();
				row[StringTable.RightNameColumn()] = row[StringTable.RightNameColumn()].ToString().ToLower();
			}

			foreach (DataRow row in options.Rows)
			{
				row[StringTable.UserNameColumn()] = row[StringTable.UserNameColumn()].ToString().ToLower();
			}

			// All three tables are written between BeginBatch and RunBatch, so users, rights and
			// options are saved together under one bracket.
			StartupChecks.ActiveStore.BeginBatch();
			StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), users);
			StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserRightsTable(), rights);
			StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserOptionsTable(), options);
			StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
			return true;
		}

		/// <summary>
		/// This pass never lowers passwords; step 11 repeats the normalisation with lowering on.
		/// </summary>
		private static bool UpgradeStep1()
		{
			return NormalizeUserTables(false);
		}

		/// <summary>
		/// Adds one index per branch database. All the CreateIndex calls are queued and run by a
		/// single RunBatch.
		/// </summary>
		private static bool UpgradeStep2()
		{
			DataTable branches = LoadBranches(false);
			// With no branches there is nothing to change, and the step returns true so later
			// steps still run. The same early exit appears in every branch-based step.
			if (branches.Rows.Count == 0)
			{
				return true;
			}

			StartupChecks.ActiveStore.BeginBatch();
			foreach (DataRow branch in branches.Rows)
			{
				StartupChecks.ActiveStore.CreateIndex(StartupChecks.DataSource, BranchDatabase(branch), StringTable.Step2Table(), StringTable.Step2Column());
			}
			StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
			return true;
		}

		/// <summary>
		/// Creates the Step3Table table in each branch database. Its schema comes from
		/// DataTableLoader.BuildSchema under the same name.
		/// </summary>
		private static bool UpgradeStep3()
		{
			DataTable branches = LoadBranches(false);
			if (branches.Rows.Count == 0)
			{
				return true;
			}

			StartupChecks.ActiveStore.BeginBatch();
			foreach (DataRow branch in branches.Rows)
			{
				StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, BranchDatabase(branch), StringTable.Step3Table(), DataTableLoader.BuildSchema(StringTable.Step3Table()), false);
			}
			StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
			return true;
		}

		/// <summary>
		/// The second call places its column after Step4ColumnA, which the first call has just
		/// added. The calls must keep this order.
		/// </summary>
		private static void AddStep4AmountColumns(string database, string table)
		{
			StartupChecks.ActiveStore.AddColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnA(), StringTable.Step4ColumnB(), ImportBase.Level.Level1, 3, 0);
			StartupChecks.ActiveStore.AddColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnC(), StringTable.Step4ColumnA(), ImportBase.Level.Level6, 11, 5);
			StartupChecks.ActiveStore.AddColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnD(), StringTable.Step4ColumnE(), ImportBase.Level.Level6, 14, 2);
		}

		/// <summary>
		/// Step4ColumnH is placed after Step4ColumnF, so F has to be added first.
		/// </summary>
		private static void AddStep4TotalColumns(string database, string table)
		{
			StartupChecks.ActiveStore.AddColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnF(), StringTable.Step4ColumnG(), ImportBase.Level.Level6, 10, 2);
			StartupChecks.ActiveStore.AddColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnH(), StringTable.Step4ColumnF(), ImportBase.Level.Level6, 14, 2);
		}

		/// <summary>
		/// The section object is reused. Reset clears whatever an earlier fill left in it before
		/// this update's table and values are set.
		/// </summary>
		private static void FillStep4AmountValues(SectionDef section, string database, string table, DataRow branch)
		{
			section.Reset();
			section.Key = StartupChecks.DataSource;
			section.Group = database;
			section.Header = table;
			// The branch name is escaped by EscapeValue and wrapped in CachedString215 and
			// CachedString216 before it goes into the assignment. This needs the name column from
			// LoadBranches(true).
			section.SetValueAt(0, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnA()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(branch[StringTable.CachedString369()].ToString()) + StringTable.CachedString216());
			section.SetValueAt(1, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnC()) + StringTable.Step4DefaultA());
			// Fills Step4ColumnD from the existing Step4ColumnI of the same table.
			section.SetValueAt(2, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnD()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnI()));
			StartupChecks.ActiveStore.Update(section);
		}

		/// <summary>
		/// Copies Step4ColumnJ into Step4ColumnF and Step4ColumnK into Step4ColumnH in one update.
		/// </summary>
		private static void FillStep4TotalValues(SectionDef section, string database, string table)
		{
			section.Reset();
			section.Key = StartupChecks.DataSource;
			section.Group = database;
			section.Header = table;
			section.SetValueAt(0, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnF()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnJ()));
			section.SetValueAt(1, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnH()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, table, StringTable.Step4ColumnK()));
			StartupChecks.ActiveStore.Update(section);
		}

		/// <summary>
		/// Runs no batch bracket. Every column change, update and insert goes straight to
		/// ActiveStore, one branch after another.
		/// </summary>
		private static bool UpgradeStep4()
		{
			// Binary string comparison, so the machine id must match exactly. On any other machine
			// the step succeeds without changing anything.
			if (Operators.CompareString(StartupChecks.MachineId, StringTable.Step4MachineId(), false) != 0)
			{
				return true;
			}

			SectionDef section = new SectionDef();
			DataTable branches = LoadBranches(true);
			// No branches also means the shared update after the loop is skipped.
			if (branches.Rows.Count == 0)
			{
				return true;
			}

			foreach (DataRow branch in branches.Rows)
			{
				string database = BranchDatabase(branch);

				// All columns are added before any values are filled, because the fill assignments
				// name the new columns.
				AddStep4AmountColumns(database, StringTable.Step4FirstTable());
				AddStep4TotalColumns(database, StringTable.Step4SecondTable());
				AddStep4AmountColumns(database, StringTable.Step4ThirdTable());
				AddStep4TotalColumns(database, StringTable.Step4FourthTable());

				FillStep4AmountValues(section, database, StringTable.Step4FirstTable(), branch);
				FillStep4TotalValues(section, database, StringTable.Step4SecondTable());
				FillStep4AmountValues(section, database, StringTable.Step4ThirdTable(), branch);
				FillStep4TotalValues(section, database, StringTable.Step4FourthTable());

				// Builds an empty table from the Step3Table schema, adds one blank row and fills
				// it. Each branch database gets exactly one inserted row, with rate 1.15, the
				// store's timestamp and a fresh token.
				DataTable rates = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.Step3Table()));
				rates.Rows.Add(new object[0]);
				rates.Rows[0][StringTable.CachedString369()] = StringTable.Step4DefaultName();
				rates.Rows[0][StringTable.Step4RateColumn()] = 1.15;
				rates.Rows[0][StringTable.Step4DateColumn()] = StartupChecks.ActiveStore.ReadTimestamp();
				rates.Rows[0][StringTable.Step4NoteColumn()] = StringTable.Step4DefaultNote();
				rates.Rows[0][StringTable.Step4TokenColumn()] = Utilities.CreateToken();
				StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, database, StringTable.Step4RatesTable(), rates);
			}

			// Runs once after the loop, against Step4Database, and sets one value plus the
			// section's Code on CachedString1031.
			section.Reset();
			section.Key = StartupChecks.DataSource;
			section.Group = StringTable.Step4Database();
			section.Header = StringTable.CachedString1031();
			section.SetValueAt(0, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.Step4ColumnL()) + StringTable.Step4DefaultB());
			section.Code = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.Step4ColumnM()) + StringTable.Step4DefaultC();
			StartupChecks.ActiveStore.Update(section);
			return true;
		}

		/// <summary>
		/// Changes one table in the shared scope, not per branch. Each new column is placed after
		/// the previous one, so the three AddColumn calls must keep their order.
		/// </summary>
		private static bool UpgradeStep5()
		{
			SectionDef section = new SectionDef();
			StartupChecks.ActiveStore.AddColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Step5Table(), StringTable.Step5ColumnA(), StringTable.CachedString1036(), ImportBase.Level.Level7, 0, 0);
			StartupChecks.ActiveStore.AddColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Step5Table(), StringTable.Step5ColumnB(), StringTable.Step5ColumnA(), ImportBase.Level.Level1, 12, 0);
			StartupChecks.ActiveStore.AddColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Step5Table(), StringTable.Step5ColumnC(), StringTable.Step5ColumnB(), ImportBase.Level.Level1, 10, 0);
			// Convert runs on each new column before the update writes values into them.
			StartupChecks.ActiveStore.Convert(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Step5Table(), StringTable.Step5ColumnA());
			StartupChecks.ActiveStore.Convert(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Step5Table(), StringTable.Step5ColumnB());
			StartupChecks.ActiveStore.Convert(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Step5Table(), StringTable.Step5ColumnC());

			section.Reset();
			section.Key = StartupChecks.DataSource;
			section.Group = StartupChecks.Scope;
			section.Header = StringTable.Step5Table();
			section.SetValueAt(0, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Step5Table(), StringTable.Step5ColumnB()) + StringTable.Step5DefaultA());
			// The token is created once and placed, quoted, in the single assignment string. Every
			// row the update touches gets that same token.
			section.SetValueAt(1, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.Step5Table(), StringTable.Step5ColumnC()) + StringTable.CachedString215() + Utilities.CreateToken() + StringTable.CachedString216());
			StartupChecks.ActiveStore.Update(section);
			return true;
		}

		/// <summary>
		/// Adds Step6Column to two tables in each branch database and converts it, directly and
		/// without a batch.
		/// </summary>
		private static bool UpgradeStep6()
		{
			DataTable branches = LoadBranches(true);
			if (branches.Rows.Count == 0)
			{
				return true;
			}

			foreach (DataRow branch in branches.Rows)
			{
				string database = BranchDatabase(branch);
				StartupChecks.ActiveStore.AddColumn(StartupChecks.DataSource, database, StringTable.Step6FirstTable(), StringTable.Step6Column(), StringTable.CachedString875(), ImportBase.Level.Level1, 12, 0);
				StartupChecks.ActiveStore.AddColumn(StartupChecks.DataSource, database, StringTable.Step6SecondTable(), StringTable.Step6Column(), StringTable.Step6AfterColumn(), ImportBase.Level.Level1, 12, 0);
				StartupChecks.ActiveStore.Convert(StartupChecks.DataSource, database, StringTable.Step6FirstTable(), StringTable.Step6Column());
				StartupChecks.ActiveStore.Convert(StartupChecks.DataSource, database, StringTable.Step6SecondTable(), StringTable.Step6Column());
			}
			return true;
		}

		/// <summary>
		/// Runs only when AppConfig.IsVerbose is set; otherwise it reports success without changing
		/// anything.
		/// </summary>
		private static bool UpgradeStep7()
		{
			if (!AppConfig.IsVerbose)
			{
				return true;
			}

			DataTable branches = LoadBranches(true);
			if (branches.Rows.Count == 0)
			{
				return true;
			}

			StartupChecks.ActiveStore.BeginBatch();
			foreach (DataRow branch in branches.Rows)
			{
				StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, BranchDatabase(branch), StringTable.CachedString226(), DataTableLoader.BuildSchema(StringTable.CachedString226()), false);
			}
			StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
			return true;
		}

		/// <summary>
		/// Skipped when AppConfig.IsQuiet is set; otherwise it drops the Step8Column table from
		/// every branch database in one batch.
		/// </summary>
		private static bool UpgradeStep8()
		{
			if (AppConfig.IsQuiet)
			{
				return true;
			}

			DataTable branches = LoadBranches(true);
			if (branches.Rows.Count == 0)
			{
				return true;
			}

			StartupChecks.ActiveStore.BeginBatch();
			foreach (DataRow branch in branches.Rows)
			{
				StartupChecks.ActiveStore.DropTable(StartupChecks.DataSource, BranchDatabase(branch), StringTable.Step8Column(), false);
			}
			StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
			return true;
		}

		/// <summary>
		/// Creates Step9Table in each branch, then adds and converts a 240-wide column on the
		/// shared CachedString1031 table.
		/// </summary>
		private static bool UpgradeStep9()
		{
			DataTable branches = LoadBranches(true);
			if (branches.Rows.Count == 0)
			{
				return true;
			}

			StartupChecks.ActiveStore.BeginBatch();
			foreach (DataRow branch in branches.Rows)
			{
				StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, BranchDatabase(branch), StringTable.Step9Table(), DataTableLoader.BuildSchema(StringTable.Step9Table()), false);
			}
			// The shared column is added once after all branch tables are created, within the same
			// BeginBatch/RunBatch bracket.
			StartupChecks.ActiveStore.AddColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.Step9Column(), StringTable.Step9AfterColumn(), ImportBase.Level.Level1, 240, 0);
			// Convert is queued after AddColumn, so it runs on the column that AddColumn has just
			// created within the same RunBatch.
			StartupChecks.ActiveStore.Convert(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.Step9Column());
			StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
			return true;
		}

		/// <summary>
		/// Same exact machine-id gate as step 4. The table is named Step10Table but its schema is
		/// built from Step10SchemaName.
		/// </summary>
		private static bool UpgradeStep10()
		{
			if (Operators.CompareString(StartupChecks.MachineId, StringTable.Step10MachineId(), false) != 0)
			{
				return true;
			}

			DataTable branches = LoadBranches(true);
			if (branches.Rows.Count == 0)
			{
				return true;
			}

			StartupChecks.ActiveStore.BeginBatch();
			foreach (DataRow branch in branches.Rows)
			{
				StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, BranchDatabase(branch), StringTable.Step10Table(), DataTableLoader.BuildSchema(StringTable.Step10SchemaName()), false);
			}
			StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
			return true;
		}

		/// <summary>
		/// Repeats the user-table normalisation, this time lowering the stored password too.
		/// </summary>
		private static bool UpgradeStep11()
		{
			return NormalizeUserTables(true);
		}

		/// <summary>
		/// Adds the Step8Column name as a column of Step12Table in each branch database, placed
		/// after Step12AfterColumn, then converts it.
		/// </summary>
		private static bool UpgradeStep12()
		{
			DataTable branches = LoadBranches(true);
			if (branches.Rows.Count == 0)
			{
				return true;
			}

			foreach (DataRow branch in branches.Rows)
			{
				string database = BranchDatabase(branch);
				// The same StringTable entry that step 8 passes to DropTable is used here as a
				// column name.
				StartupChecks.ActiveStore.AddColumn(StartupChecks.DataSource, database, StringTable.Step12Table(), StringTable.Step8Column(), StringTable.Step12AfterColumn(), ImportBase.Level.Level1, 12, 0);
				StartupChecks.ActiveStore.Convert(StartupChecks.DataSource, database, StringTable.Step12Table(), StringTable.Step8Column());
			}
			return true;
		}
	}
}
