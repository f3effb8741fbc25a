/*
 * Opens and closes a company workspace in the main window, and hosts forms in its pages. Three
 * dialog methods obtain a key string and pass it to LoadRecord. LoadRecord queries one row through
 * StartupChecks.ActiveStore, recomputes an encrypted key with BuildCompositeKey, and only on a
 * match switches the window to its company-open state and fills StartupChecks and AppConfig
 * fields. ResetViewState clears that same state and those controls. AddPanel adds a desktop page
 * and picks the form to host from the page's PrimaryText, while FindRowEntry builds that page
 * description from AppConfig's PendingTable or CachedTable.
 */
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Windows.Forms;
using System;
using global::System.Diagnostics;

namespace Branches
{
	/// <summary>
	/// StandardModule makes this sealed class a Visual Basic module, used only through its static
	/// methods and holding no instance state.
	/// </summary>
	[global::Microsoft.VisualBasic.CompilerServices.StandardModule]
	internal sealed class MainActions
	{
		/// <summary>
		/// Shows AccountEntryForm modally and opens the entered company. The key passed to
		/// LoadRecord is a fixed prefix plus the dialog's BuildFullName. LoadRecord slices that key
		/// with Substring(9, Length - 10), so the combined string must be at least 10 characters
		/// long, or it throws ArgumentOutOfRangeException.
		/// </summary>
		public static void ConnectFromDialog()
		{
			global::Reports.AccountEntryForm dialog = new global::Reports.AccountEntryForm();
			// Only Cancel aborts. Any other DialogResult, such as OK, goes on to open the company.
			bool cancelled = dialog.ShowDialog() == global::System.Windows.Forms.DialogResult.Cancel;
			if (cancelled)
			{
				dialog.Close();
			}
			else
			{
				// The name is read before Close so the value comes from the dialog while it is
				// still open. Close is called on both branches, so the dialog is closed whatever
				// the user chose.
				string path = global::Localization.StringTable.CachedString1144() + dialog.BuildFullName();
				dialog.Close();
				// Tiles are refreshed before LoadRecord runs. When the open succeeds, LoadRecord
				// hides DesktopPanel. When there is no matching row or the key check fails, the
				// panel stays visible with the refreshed tiles.
				global::App.Controls.MyServices.AppShell.MainForm.DesktopPanel.RefreshTiles();
				global::Branches.MainActions.LoadRecord(path);
			}
		}

		/// <summary>
		/// Returns the window to its no-company state and returns true whenever it completes. An
		/// exception from any call propagates instead of giving false. Each field and control it
		/// resets is one that LoadRecord sets on a successful open.
		/// </summary>
		public static bool ResetViewState(bool c)
		{
			checked
			{
				// The teardown goes between RaiseStopped and RaiseReset. Every control touched here is
				// set the opposite way in LoadRecord.
				StartupChecks.Identity.RaiseStopped();
				// The page count is captured once, and every iteration removes page 0, so later
				// pages shift down and the loop runs exactly that many times. Example: 3 pages
				// gives num = 2 and iterations 0, 1 and 2, each taking the current first page.
				// With no pages, num is -1 and the loop body never runs.
				int num = global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageCount() - 1;
				int num2 = 0;
				while (num2 <= num)
				{
					// ResetMenus runs on the page's Session before the page is removed, while
					// PageAt(0) still refers to it.
					global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(0).Session.ResetMenus();
					global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(0));
					num2++;
				}
				// These two objects are created fresh at the end of each successful LoadRecord.
				// Setting them to null ends their use for the closed company.
				StartupChecks.ClientInfo = null;
				StartupChecks.ErrorReporter = null;
				global::App.Controls.MyServices.AppShell.MainForm.RestoreTitle();
				// LoadRecord stores the full key in SessionToken and its sliced form in TempPath.
				// Here both go back to the GetText4 value.
				StartupChecks.SessionToken = global::Localization.StringTable.GetText4();
				StartupChecks.TempPath = global::Localization.StringTable.GetText4();
				// These three AppConfig values go back to table or date-derived defaults. The next
				// LoadRecord overwrites them from the queried row's columns.
				global::App.AppConfig.ReportFormat = global::Localization.StringTable.LoadString460();
				global::App.AppConfig.DefaultFont = global::App.DateHelper.GetConfiguredStamp();
				global::App.AppConfig.DefaultFolder = global::App.DateHelper.GetCurrentCode();
				global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktopTools.ToolBoxButton().Enabled = false;
				global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktopTools.HidePageList();
				global::App.Controls.MyServices.AppShell.MainForm.DesktopPanel.Visible = true;
				global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktopTools.Visible = false;
				global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktopSlide.Visible = false;
				global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.Visible = false;
				global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_NewCompany.Enabled = true;
				global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_OpenCompany.Enabled = true;
				global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_UpgradeCompany.Enabled = true;
				global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_CloseCompany.Enabled = false;
				// HideAllItems is the counterpart of QuickMenu.LoadItems in LoadRecord. The close
				// button is disabled because no company remains open.
				global::App.Controls.MyServices.AppShell.MainForm.QuickMenu.HideAllItems();
				global::App.Controls.MyServices.AppShell.MainForm.QuickMenu.CloseCompanyButton.Enabled = false;
				global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_Backup.Enabled = false;
				global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_ExRate.Enabled = false;
				global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_MonthEnd.Enabled = false;
				global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_FiscalEnd.Enabled = false;
				// Language and screen-size changes are enabled only here, where no company is
				// open. LoadRecord disables both when it opens one.
				global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_ChangeLanguage.Enabled = true;
				global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_ChangeScreenSize.Enabled = true;
				// RaiseReset fires after every field and control above has been reset, so its
				// handlers see the finished no-company state.
				StartupChecks.Identity.RaiseReset();
				return true;
			}
		}

		/// <summary>
		/// The mode argument is handed straight to CompanySelectDialog. Unlike the other two dialog
		/// methods, the selected company string is used as the key without any prefix, so it must
		/// already be in the form LoadRecord slices.
		/// </summary>
		public static void ShowSelectionDialog(global::Reports.CompanySelectDialog.DialogMode c)
		{
			global::Reports.CompanySelectDialog dialog = new global::Reports.CompanySelectDialog(c);
			bool cancelled = dialog.ShowDialog() == global::System.Windows.Forms.DialogResult.Cancel;
			if (cancelled)
			{
				dialog.Close();
			}
			else
			{
				// SelectedCompany is read before Close, the same capture-then-close order as in
				// the other dialog methods.
				string company = dialog.SelectedCompany;
				dialog.Close();
				global::Branches.MainActions.LoadRecord(company);
				// ArrangeItems runs after LoadRecord whether or not the open succeeded, because
				// LoadRecord returns nothing that says so.
				global::App.Controls.MyServices.AppShell.MainForm.QuickMenu.ArrangeItems();
			}
		}

		/// <summary>
		/// Builds a six-part text, where each part is a fixed label, then the value, then the
		/// GetText1 separator, and encrypts it with StartupChecks.CipherKey and CipherIv.
		/// LoadRecord compares the result with a stored column, so the labels, the argument order
		/// and the separator must stay exactly as they are for stored values to keep matching. A
		/// null argument concatenates as an empty string, so null and "" give the same text.
		/// </summary>
		public static string BuildCompositeKey(string c, string d, string e, string f, string g, string h)
		{
			checked
			{
				// Example: with values c through h, the text becomes L1+c+S+L2+d+S+…+L6+h+S, where
				// L is a label and S the separator. A separator follows the last value as well.
				string text = global::Localization.StringTable.CachedString1355() + c + global::Localization.StringTable.GetText1();
				text = text + global::Localization.StringTable.CachedString1356() + d + global::Localization.StringTable.GetText1();
				text = text + global::Localization.StringTable.CachedString1357() + e + global::Localization.StringTable.GetText1();
				text = text + global::Localization.StringTable.CachedString1358() + f + global::Localization.StringTable.GetText1();
				text = text + global::Localization.StringTable.CachedString1359() + g + global::Localization.StringTable.GetText1();
				text = text + global::Localization.StringTable.CachedString1360() + h + global::Localization.StringTable.GetText1();
				// LoadRecord's equality check only succeeds if the same text, key and IV give the
				// same encrypted string.
				string result = global::App.CryptoHelper.EncryptString(text, StartupChecks.CipherKey, StartupChecks.CipherIv);
				return result;
			}
		}

		/// <summary>
		/// Opens the company identified by key c, but only if a matching row exists and its stored
		/// key matches one recomputed from c and the row's own values. When either check fails, the
		/// method returns with no change to the window or shared state, and the caller is not told.
		/// </summary>
		public static void LoadRecord(string c)
		{
			// The SchemaNode describes the query handed to ActiveStore.QueryTable. Title and
			// Description come from StartupChecks.DataSource and Scope, and Note holds the fixed
			// table argument that every QualifiedColumn call below repeats.
			global::App.Controls.SchemaNode updateClass = new global::App.Controls.SchemaNode();
			updateClass.Reset();
			updateClass.Title = StartupChecks.DataSource;
			updateClass.Description = StartupChecks.Scope;
			updateClass.Note = global::Localization.StringTable.CachedString1361();
			string ext = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, global::Localization.StringTable.CachedString1361(), global::Localization.StringTable.CachedString1362());
			ext = ext + global::Localization.StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, global::Localization.StringTable.CachedString1361(), global::Localization.StringTable.CachedString1363());
			ext = ext + global::Localization.StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, global::Localization.StringTable.CachedString1361(), global::Localization.StringTable.CachedString1364());
			ext = ext + global::Localization.StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, global::Localization.StringTable.CachedString1361(), global::Localization.StringTable.CachedString1365());
			ext = ext + global::Localization.StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, global::Localization.StringTable.CachedString1361(), global::Localization.StringTable.CachedString369());
			ext = ext + global::Localization.StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, global::Localization.StringTable.CachedString1361(), global::Localization.StringTable.CachedString1366());
			ext = ext + global::Localization.StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, global::Localization.StringTable.CachedString1361(), global::Localization.StringTable.CachedString1367());
			ext = ext + global::Localization.StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, global::Localization.StringTable.CachedString1361(), global::Localization.StringTable.CachedString1368());
			updateClass.Name = ext;
			// Alias joins one more qualified column with the escaped slice of c, placed between
			// two fixed strings. The slice drops the first 9 characters and the last one. Example:
			// a 15-character key gives Substring(9, 5), indices 9 to 13. A 10-character key gives
			// an empty slice, a shorter key throws, and a null key throws NullReferenceException.
			updateClass.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, global::Localization.StringTable.CachedString1361(), global::Localization.StringTable.CachedString1142()) + global::Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(c.Substring(9, c.Length - 10)) + global::Localization.StringTable.CachedString216();
			updateClass.Destination = global::Localization.StringTable.CachedString1369();
			// The query result is a DataTable. Only its first row is used below, even if several
			// rows come back.
			global::System.Data.DataTable dataTable = StartupChecks.ActiveStore.QueryTable(updateClass, global::Localization.StringTable.CachedString1370());
			// When no row matches, the whole open is skipped silently.
			bool flag = dataTable.Rows.Count == 0;
			if (!flag)
			{
				string a = dataTable.Rows[0][global::Localization.StringTable.CachedString1362()].ToString();
				string text = dataTable.Rows[0][global::Localization.StringTable.CachedString1363()].ToString();
				// The same column is kept twice: raw in text and converted by ToSimplifiedChinese
				// in text2. The title choice and AppConfig.InfoMessage/DetailMessage use both
				// forms.
				string text2 = global::App.Translator.ToSimplifiedChinese(dataTable.Rows[0][global::Localization.StringTable.CachedString1363()].ToString());
				string b = dataTable.Rows[0][global::Localization.StringTable.CachedString1364()].ToString();
				string b2 = dataTable.Rows[0][global::Localization.StringTable.CachedString1365()].ToString();
				string text3 = dataTable.Rows[0][global::Localization.StringTable.CachedString369()].ToString();
				bool flag2 = global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::Branches.MainActions.BuildCompositeKey(c, a, text, b, b2, text3), dataTable.Rows[0][global::Localization.StringTable.CachedString1368()].ToString(), false) != 0;
				if (!flag2)
				{
					bool flag3 = global::App.AppConfig.IsCompressed && global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::App.AppConfig.LastFileName, global::Localization.StringTable.CachedString291(), false) == 0;
					if (flag3)
					{
						text3 = global::App.Translator.ToSimplifiedChinese(text3);
					}
					// Everything that switches the window to the "company open" state goes between
					// RaiseStarted and RaiseCompleted. This mirrors the RaiseStopped/RaiseReset pair in
					// ResetViewState, and each control set here is set the opposite way there.
					StartupChecks.Identity.RaiseStarted();
					global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_NewCompany.Enabled = false;
					global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_OpenCompany.Enabled = false;
					global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_UpgradeCompany.Enabled = false;
					global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_CloseCompany.Enabled = true;
					global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_Backup.Enabled = true;
					global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_ExRate.Enabled = true;
					global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_MonthEnd.Enabled = true;
					global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_FiscalEnd.Enabled = true;
					global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_ChangeLanguage.Enabled = false;
					global::App.Controls.MyServices.AppShell.MainForm.ToolStripMenuItem_ChangeScreenSize.Enabled = false;
					global::App.Controls.MyServices.AppShell.MainForm.QuickMenu.LoadItems();
					global::App.Controls.MyServices.AppShell.MainForm.QuickMenu.CloseCompanyButton.Enabled = true;
					global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktopSlide.LoadItems();
					global::App.Controls.MyServices.AppShell.MainForm.DesktopPanel.Visible = false;
					global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktopTools.Visible = true;
					global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktopSlide.Visible = true;
					global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.Visible = true;
					global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktopTools.ToolBoxButton().Enabled = true;
					// Title prefix choice: converted name when LastFileName equals CachedString291
					// and that name is non-empty, raw name when it equals CachedString290 and the
					// raw name is non-empty, otherwise the first column a. Example: LastFileName
					// equals CachedString290 but the raw name is empty, so the title falls back to
					// a.
					bool flag4 = global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::App.AppConfig.LastFileName, global::Localization.StringTable.CachedString291(), false) == 0 && text2.Length != 0;
					if (flag4)
					{
						global::App.Controls.MyServices.AppShell.MainForm.SetTitlePrefix(text2);
					}
					else
					{
						// Reached only when the first test failed, either because LastFileName
						// differs or because the converted name was empty.
						bool flag5 = global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::App.AppConfig.LastFileName, global::Localization.StringTable.CachedString290(), false) == 0 && text.Length != 0;
						if (flag5)
						{
							global::App.Controls.MyServices.AppShell.MainForm.SetTitlePrefix(text);
						}
						else
						{
							global::App.Controls.MyServices.AppShell.MainForm.SetTitlePrefix(a);
						}
					}
					// SessionToken keeps the full key and TempPath keeps the same slice used in
					// the query's Alias. ResetViewState puts both back to the GetText4 value.
					StartupChecks.SessionToken = c;
					StartupChecks.TempPath = c.Substring(9, c.Length - 10);
					// These three settings are read straight from the row, not from the local
					// variables. ReportFormat therefore takes the column value as stored.
					global::App.AppConfig.ReportFormat = dataTable.Rows[0][global::Localization.StringTable.CachedString369()].ToString();
					global::App.AppConfig.DefaultFont = dataTable.Rows[0][global::Localization.StringTable.CachedString1366()].ToString();
					global::App.AppConfig.DefaultFolder = dataTable.Rows[0][global::Localization.StringTable.CachedString1367()].ToString();
					// The three name forms are stored for later use: a as the status text, the
					// converted form as info, and the raw form as detail.
					global::App.AppConfig.StatusMessage = a;
					global::App.AppConfig.InfoMessage = text2;
					global::App.AppConfig.DetailMessage = text;
					// New instances are created for every successful open. ResetViewState sets
					// both back to null on close.
					StartupChecks.ClientInfo = new global::App.RecordSet();
					StartupChecks.ErrorReporter = new global::App.Controls.QueryResult();
					// RaiseCompleted fires only after every control, field and setting above is in
					// place, so its handlers see a fully opened company.
					StartupChecks.Identity.RaiseCompleted();
				}
			}
		}

		/// <summary>
		/// Same flow as ConnectFromDialog but with ChannelEntryForm: Cancel closes the dialog and
		/// does nothing more, and any other result builds the key from the fixed prefix and
		/// ComposeFullName, refreshes tiles and calls LoadRecord.
		/// </summary>
		public static void PromptAndOpen()
		{
			global::Branches.ChannelEntryForm dialog = new global::Branches.ChannelEntryForm();
			if (dialog.ShowDialog() == global::System.Windows.Forms.DialogResult.Cancel)
			{
				dialog.Close();
			}
			else
			{
				// The same prefix as in ConnectFromDialog is used, so the key must again be at
				// least 10 characters long for LoadRecord's Substring slice.
				string path = global::Localization.StringTable.CachedString1144() + dialog.ComposeFullName();
				dialog.Close();
				global::App.Controls.MyServices.AppShell.MainForm.DesktopPanel.RefreshTiles();
				global::Branches.MainActions.LoadRecord(path);
			}
		}

		/// <summary>
		/// Adds a page described by c to CompanyDesktop, hosts a form in it and returns the page
		/// index. The toolbox button is enabled and ComputeLayout runs before AddPage, even on the
		/// branch that hosts nothing.
		/// </summary>
		public static int AddPanel(global::App.Controls.TabTextInfo c)
		{
			global::App.Controls.FileDropControl control = null;
			global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktopTools.ToolBoxButton().Enabled = true;
			c.ComputeLayout();
			// AddPage's result is either a page index (0 or more) or a negative number, and the
			// two cases are handled differently below.
			int num = global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.AddPage(c);
			checked
			{
				// Example: AddPage returns -3, so the method returns 3 without creating or adding
				// any control. Under checked, negating int.MinValue would throw OverflowException.
				bool flag = num < 0;
				int result;
				if (flag)
				{
					// The negated value is returned as is. No page content is built on this
					// branch.
					result = -1 * num;
				}
				else
				{
					// An installed RowLookupProvider gets the first chance to supply the control
					// for this page and index. A non-null result skips the built-in table below
					// entirely.
					bool flag2 = global::Branches.DataProviders.RowLookupProvider != null;
					if (flag2)
					{
						control = global::Branches.DataProviders.RowLookupProvider.Invoke(c, num);
					}
					// The built-in choice runs only when no provider is set or the provider
					// returned null.
					bool flag3 = control == null;
					if (flag3)
					{
						// Matching is case-insensitive because PrimaryText is uppercased first.
						// The switch keys on Fnv1aHasher.ComputeHash of that text. Each case then
						// confirms with an exact string compare, because different strings can
						// share a hash. A new entry needs both the hash of the uppercased name and
						// the same name in its compare.
						string Left = c.PrimaryText.ToUpper();
						switch (Fnv1aHasher.ComputeHash(Left))
						{
							// Every case builds its form around PageAt(num), the page just added.
							// When the hash matches but the string does not, control stays null
							// and reaches the DocumentForm fallback.
							case 69809832u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1396(), false) == 0)
								{
									control = new global::Reports2.VoucherPrintForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Branches.FormMode.Print);
								}
								break;
							case 90355057u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1410(), false) == 0)
								{
									control = new global::Reports2.ReportForm2(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), true);
								}
								break;
							case 100993156u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1386(), false) == 0)
								{
									// InvoiceEditForm is built by four cases that differ only in
									// the string argument (CachedString1014, 1428, 1024 or 1427).
									// The same argument sets recur for both VoucherReportForm
									// types.
									control = new global::Branches.InvoiceEditForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1014());
								}
								break;
							case 124685226u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1425(), false) == 0)
								{
									control = new global::Reports2.PartMaintenanceForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 195945029u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString406(), false) == 0)
								{
									control = new global::Branches.BranchMaintenanceForm2(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 212050544u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1397(), false) == 0)
								{
									control = new global::Reports2.StockEntryForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 234734336u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1389(), false) == 0)
								{
									control = new global::Reports.ModeSelector(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1232());
								}
								break;
							case 264652337u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1426(), false) == 0)
								{
									control = new global::Reports.StaffForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 274448417u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString408(), false) == 0)
								{
									control = new global::Reports2.CostCenterForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 303184747u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1408(), false) == 0)
								{
									control = new global::Reports.ExportSession(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), true);
								}
								break;
							case 334196406u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1377(), false) == 0)
								{
									// Identically named types exist in different namespaces, such
									// as Branches.VoucherReportForm and
									// Reports2.VoucherReportForm, or the three ReportForm2 types.
									// The namespace in each case decides which form is built, so
									// it must be kept when editing.
									control = new global::Branches.VoucherReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1428());
								}
								break;
							case 539889814u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1413(), false) == 0)
								{
									control = new global::Reports2.ReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), true);
								}
								break;
							case 631188629u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1415(), false) == 0)
								{
									control = new global::Branches.BranchReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 638007428u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1423(), false) == 0)
								{
									control = new global::Reports.ReportForm2(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 729689686u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1378(), false) == 0)
								{
									control = new global::Reports.ModeSelector(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1231());
								}
								break;
							case 984645004u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1418(), false) == 0)
								{
									control = new global::Reports2.LedgerReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), true);
								}
								break;
							case 1077356379u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1414(), false) == 0)
								{
									control = new global::Reports2.AccountReportForm2(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), true);
								}
								break;
							case 1135739036u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1371(), false) == 0)
								{
									control = new global::Branches.AccountEditForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1231());
								}
								break;
							case 1202073805u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1416(), false) == 0)
								{
									control = new global::Branches.ReportDialog(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 1265016058u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1375(), false) == 0)
								{
									control = new global::Branches.InvoiceEditForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1428());
								}
								break;
							case 1276829732u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1411(), false) == 0)
								{
									control = new global::Reports2.LedgerReportForm2(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), true);
								}
								break;
							case 1301255426u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1392(), false) == 0)
								{
									control = new global::Branches.InvoiceReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1232());
								}
								break;
							case 1770948754u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1419(), false) == 0)
								{
									control = new global::Reports.ContentTab(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 1771097881u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1383(), false) == 0)
								{
									control = new global::Branches.InvoiceEditForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1024());
								}
								break;
							case 1794996351u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1372(), false) == 0)
								{
									control = new global::Branches.InvoiceEditForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1427());
								}
								break;
							case 1833666068u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1393(), false) == 0)
								{
									control = new global::Reports2.AccountEditForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 1865736311u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1373(), false) == 0)
								{
									// Reports2.VoucherReportForm takes five different string
									// arguments across its cases, one more (CachedString1278) than
									// the Branches type.
									control = new global::Reports2.VoucherReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1427());
								}
								break;
							case 1984924003u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1401(), false) == 0)
								{
									control = new global::Reports2.LedgerReportForm2(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), false);
								}
								break;
							case 2003465612u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1398(), false) == 0)
								{
									control = new global::Reports.ExportSession(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), false);
								}
								break;
							case 2220516973u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1422(), false) == 0)
								{
									control = new global::Reports.ReportFormBase(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 2347685120u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1417(), false) == 0)
								{
									control = new global::Branches.ReportForm2(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 2435843044u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1420(), false) == 0)
								{
									control = new global::Reports.ReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 2474189619u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1402(), false) == 0)
								{
									control = new global::Reports2.DisclosureReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), false);
								}
								break;
							case 2511166565u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1385(), false) == 0)
								{
									control = new global::Branches.VoucherReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1024());
								}
								break;
							case 2521525950u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1400(), false) == 0)
								{
									control = new global::Reports2.ReportForm2(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), false);
								}
								break;
							case 2544419920u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1379(), false) == 0)
								{
									control = new global::Branches.ReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1231());
								}
								break;
							case 2558272268u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1381(), false) == 0)
								{
									control = new global::Branches.InvoiceReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1231());
								}
								break;
							case 2602854835u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1403(), false) == 0)
								{
									control = new global::Reports2.ReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), false);
								}
								break;
							case 2611747870u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1382(), false) == 0)
								{
									control = new global::Branches.AccountEditForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1232());
								}
								break;
							case 2779282309u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1384(), false) == 0)
								{
									control = new global::Reports2.VoucherReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1024());
								}
								break;
							case 2800380209u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1407(), false) == 0)
								{
									control = new global::Branches.BranchMaintenanceForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 2827643868u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1424(), false) == 0)
								{
									control = new global::Reports.ReportForm3(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 2912287306u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1399(), false) == 0)
								{
									control = new global::Reports2.GeneralLedgerReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), false);
								}
								break;
							case 3080523968u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1406(), false) == 0)
								{
									control = new global::Reports2.AccountReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), false);
								}
								break;
							case 3090858144u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1394(), false) == 0)
								{
									control = new global::Reports2.BranchMaintenanceForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 3134379072u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1380(), false) == 0)
								{
									control = new global::Branches.ReportForm3(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1231());
								}
								break;
							case 3238094674u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1412(), false) == 0)
								{
									control = new global::Reports2.DisclosureReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), true);
								}
								break;
							case 3402215310u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1391(), false) == 0)
								{
									control = new global::Branches.ReportForm3(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1232());
								}
								break;
							case 3409091655u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1374(), false) == 0)
								{
									control = new global::Branches.VoucherReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1427());
								}
								break;
							case 3459813542u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1404(), false) == 0)
								{
									control = new global::Reports2.AccountReportForm2(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), false);
								}
								break;
							case 3506843465u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1409(), false) == 0)
								{
									control = new global::Reports2.GeneralLedgerReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), true);
								}
								break;
							case 3580166764u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1388(), false) == 0)
								{
									control = new global::Branches.VoucherReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1014());
								}
								break;
							case 3826254712u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1421(), false) == 0)
								{
									control = new global::Reports.SubsidiaryReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
								}
								break;
							case 3939638276u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1376(), false) == 0)
								{
									control = new global::Reports2.VoucherReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1428());
								}
								break;
							case 4055835054u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1390(), false) == 0)
								{
									control = new global::Branches.ReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1232());
								}
								break;
							case 4098664626u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1387(), false) == 0)
								{
									control = new global::Reports2.VoucherReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1014());
								}
								break;
							case 4154967655u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1395(), false) == 0)
								{
									control = new global::Reports2.VoucherReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), global::Localization.StringTable.CachedString1278());
								}
								break;
							case 4212510663u:
								if (Operators.CompareString(Left, global::Localization.StringTable.CachedString1405(), false) == 0)
								{
									control = new global::Reports2.LedgerReportForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num), false);
								}
								break;
						}
						// DocumentForm is the default for any name the switch did not build,
						// including unknown names and hash matches whose string compare failed.
						bool flag4 = control == null;
						if (flag4)
						{
							control = new global::Reports.DocumentForm(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num));
						}
					}
					// The control stays hidden while it is added to the page, pending work is
					// processed and RunLayoutSequence runs. It is then placed at the page's
					// top-left corner and shown only after that.
					control.Visible = false;
					global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.PageAt(num).Controls.Add(control);
					// ProcessPending runs after the control is on the page and before its layout
					// sequence, and this order is kept.
					global::App.DataStore.ProcessPending();
					control.RunLayoutSequence();
					control.Left = 0;
					control.Top = 0;
					control.Visible = true;
					// On this branch the returned value is the non-negative index that AddPage
					// gave.
					result = num;
				}
				return result;
			}
		}

		/// <summary>
		/// Returns a TabTextInfo for name c from the first eligible row whose name column matches
		/// it case-insensitively. PendingTable is scanned first and CachedTable only when nothing
		/// was found there. Returns null when neither table has such a row. Both loops repeat the
		/// same eligibility rules, so a rule change must be made in both.
		/// </summary>
		public static global::App.Controls.TabTextInfo FindRowEntry(string c)
		{
			// Set when a row matches. It stops the first scan and prevents the second one.
			bool flag = false;
			global::App.Controls.TabTextInfo result = null;
			string text = null;
			string text2 = null;
			string text3 = null;
			bool flag2 = false;
			bool flag3 = false;
			bool flag4 = false;
			// An empty table gives -1 here, so the loop body does not run.
			int num = global::App.AppConfig.PendingTable.Rows.Count - 1;
			checked
			{
				for (int i = 0; i <= num; i++)
				{
					bool flag6;
					bool flag5;
					// Eligibility depends on column 1429 uppercased. For the CachedString405
					// value, the row is eligible when column 1430 does not contain
					// StartupChecks.MachineId. For 406, 407, 408 and 409, the row is eligible when
					// the matching AppConfig flag (IsVerbose, IsDebug, IsQuiet, IsHidden) is true.
					if (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1429()].ToString().ToUpper(), global::Localization.StringTable.CachedString405(), false) == 0)
					{
						// A 405 row whose column 1430 contains MachineId gives false here. It then
						// falls through the later tests and is excluded unless its column 1429
						// also equals MachineId.
						flag6 = (global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1430()].ToString().ToUpper().IndexOf(StartupChecks.MachineId) == -1);
					}
					else
					{
						flag6 = false;
					}
					if (flag6)
					{
						flag5 = true;
					}
					else if (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1429()].ToString().ToUpper(), global::Localization.StringTable.CachedString406(), false) == 0 && global::App.AppConfig.IsVerbose)
					{
						flag5 = true;
					}
					else if (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1429()].ToString().ToUpper(), global::Localization.StringTable.CachedString407(), false) == 0 && global::App.AppConfig.IsDebug)
					{
						flag5 = true;
					}
					else if (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1429()].ToString().ToUpper(), global::Localization.StringTable.CachedString408(), false) == 0 && global::App.AppConfig.IsQuiet)
					{
						flag5 = true;
					}
					else if (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1429()].ToString().ToUpper(), global::Localization.StringTable.CachedString409(), false) == 0 && global::App.AppConfig.IsHidden)
					{
						flag5 = true;
					}
					else
					{
						// Any other row is eligible only when its column 1429 equals MachineId
						// exactly, compared case-sensitively against the uppercased column.
						flag5 = (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1429()].ToString().ToUpper(), StartupChecks.MachineId, false) == 0);
					}
					bool flag7;
					// When ProcessName differs from the GetText4 value, an otherwise eligible row
					// is dropped unless column 1431 contains ProcessName. Both sides are
					// uppercased first.
					if (flag5 && Operators.CompareString(global::App.AppConfig.ProcessName, global::Localization.StringTable.GetText4(), false) != 0)
					{
						flag7 = (global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1431()].ToString().ToUpper().IndexOf(global::App.AppConfig.ProcessName.ToUpper()) == -1);
					}
					else
					{
						flag7 = false;
					}
					if (flag7)
					{
						flag5 = false;
					}
					bool flag8;
					if (flag5)
					{
						// The name test is case-insensitive: c and column 1432 are both
						// uppercased.
						flag8 = (Operators.CompareString(c.ToUpper(), global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1432()].ToString().ToUpper(), false) == 0);
					}
					else
					{
						flag8 = false;
					}
					if (flag8)
					{
						// PendingTable's three text columns are 1433, 1434 and 1435. The
						// CachedTable loop reads 1439, 1440 and 1441 instead, while both loops
						// read the same three flag columns.
						text = global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1433()].ToString();
						text2 = global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1434()].ToString();
						text3 = global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1435()].ToString();
						// Conversions.ToBoolean follows Visual Basic conversion rules, so a
						// nonzero number or a "True" string gives true.
						flag2 = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1436()]);
						flag3 = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1437()]);
						flag4 = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(global::App.AppConfig.PendingTable.Rows[i][global::Localization.StringTable.CachedString1438()]);
						result = new global::App.Controls.TabTextInfo();
						result.LineOne = text;
						result.FullText = text2;
						result.LineTwo = text3;
						// PrimaryText keeps c as the caller passed it, not the row's stored
						// spelling. AddPanel uppercases it before matching, so the case does not
						// matter there.
						result.PrimaryText = c;
						result.ShowBadge = flag2;
						result.UseAlternate = flag3;
						result.Hidden = flag4;
						flag = true;
						break;
					}
				}
				// CachedTable is consulted only when no PendingTable row qualified. When both
				// tables hold an eligible row for c, the PendingTable row wins.
				if (!flag)
				{
					// This loop applies the same eligibility, process-name and name tests as the
					// first loop, in the same order.
					int num2 = global::App.AppConfig.CachedTable.Rows.Count - 1;
					for (int i = 0; i <= num2; i++)
					{
						bool flag6;
						bool flag5;
						if (Operators.CompareString(global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1429()].ToString().ToUpper(), global::Localization.StringTable.CachedString405(), false) == 0)
						{
							flag6 = (global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1430()].ToString().ToUpper().IndexOf(StartupChecks.MachineId) == -1);
						}
						else
						{
							flag6 = false;
						}
						if (flag6)
						{
							flag5 = true;
						}
						else if (Operators.CompareString(global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1429()].ToString().ToUpper(), global::Localization.StringTable.CachedString406(), false) == 0 && global::App.AppConfig.IsVerbose)
						{
							flag5 = true;
						}
						else if (Operators.CompareString(global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1429()].ToString().ToUpper(), global::Localization.StringTable.CachedString407(), false) == 0 && global::App.AppConfig.IsDebug)
						{
							flag5 = true;
						}
						else if (Operators.CompareString(global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1429()].ToString().ToUpper(), global::Localization.StringTable.CachedString408(), false) == 0 && global::App.AppConfig.IsQuiet)
						{
							flag5 = true;
						}
						else if (Operators.CompareString(global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1429()].ToString().ToUpper(), global::Localization.StringTable.CachedString409(), false) == 0 && global::App.AppConfig.IsHidden)
						{
							flag5 = true;
						}
						else
						{
							flag5 = (Operators.CompareString(global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1429()].ToString().ToUpper(), StartupChecks.MachineId, false) == 0);
						}
						bool flag7;
						if (flag5 && Operators.CompareString(global::App.AppConfig.ProcessName, global::Localization.StringTable.GetText4(), false) != 0)
						{
							flag7 = (global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1431()].ToString().ToUpper().IndexOf(global::App.AppConfig.ProcessName.ToUpper()) == -1);
						}
						else
						{
							flag7 = false;
						}
						if (flag7)
						{
							flag5 = false;
						}
						bool flag8;
						if (flag5)
						{
							flag8 = (Operators.CompareString(c.ToUpper(), global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1432()].ToString().ToUpper(), false) == 0);
						}
						else
						{
							flag8 = false;
						}
						if (flag8)
						{
							// The text columns differ from PendingTable's, but they fill the same
							// TabTextInfo fields in the same order.
							text = global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1439()].ToString();
							text2 = global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1440()].ToString();
							text3 = global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1441()].ToString();
							flag2 = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1436()]);
							flag3 = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1437()]);
							flag4 = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(global::App.AppConfig.CachedTable.Rows[i][global::Localization.StringTable.CachedString1438()]);
							result = new global::App.Controls.TabTextInfo();
							result.LineOne = text;
							result.FullText = text2;
							result.LineTwo = text3;
							result.PrimaryText = c;
							result.ShowBadge = flag2;
							result.UseAlternate = flag3;
							result.Hidden = flag4;
							flag = true;
							break;
						}
					}
				}
				// When no row matched in either table, the result returned is null.
				bool flag10 = !flag;
				result = (flag10 ? null : result);
				return result;
			}
		}
	}
}
