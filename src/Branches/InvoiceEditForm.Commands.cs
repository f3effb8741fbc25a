/*
 * Holds the control accessors, constructor, load handler and command handlers of an edit form for
 * a voucher backed by header, line, summary and related data tables. Each Set accessor swaps a
 * control and moves that control's event handlers from the old instance to the new one. The
 * constructor builds the empty tables, links the form to its tab-page session and writes a file
 * filter chosen by mode. HandleLoad maps the mode to a rights code and per-mode values, closes the
 * tab if the right is refused, and otherwise locks and resets the fields. SaveEntry, SaveNewEntry
 * and HandleCancel each begin with a rights check through AppHelpers.SaveRecordWithDialog, then
 * delete a voucher, open an edit session that arms SaveButton, or reset the form.
 */
using static App.Translator;
using static App.Utilities;
using App;
using App.Controls;
using Localization;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Branches
{
	public partial class InvoiceEditForm : FileDropControl
	{
		/// <summary>
		/// Synchronized locks on this form instance for the whole call, so Synchronized accessors
		/// of one form run one at a time. A label has no handlers, so only the field is replaced.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetDueDateLabel(ScaledLabel value)
		{
			dueDateLabel = value;
		}

		/// <summary>
		/// The read is not synchronized and returns whatever SetCurrencyBox last stored.
		/// UpdateFieldStates and SaveNewEntry enable and disable the box through this accessor.
		/// </summary>
		internal virtual StyledComboBox GetCurrencyBox()
		{
			var box = currencyBox;
			return box;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetCurrencyBox(StyledComboBox value)
		{
			// New delegates are built on every call, yet removal still works because .NET
			// delegates are equal when they have the same target and method. The old box therefore
			// loses exactly the OnCommandK and ValidateDescriptionField subscriptions this
			// accessor added.
			var selectedHandler = new EventHandler(OnCommandK);
			var validatingHandler = new System.ComponentModel.CancelEventHandler(ValidateDescriptionField);
			var box = currencyBox;
			// The null checks allow clearing. Passing null detaches the handlers from the old box,
			// stores null and subscribes nothing.
			if (box != null)
			{
				box.SelectedIndexChanged -= selectedHandler;
				box.Validating -= validatingHandler;
			}

			// The new control is stored first and the field is read back, so the handlers attach
			// to whatever the field now holds.
			currencyBox = value;
			box = currencyBox;
			if (box != null)
			{
				box.SelectedIndexChanged += selectedHandler;
				box.Validating += validatingHandler;
			}
		}

		internal virtual ScaledLabel GetCurrencyLabel()
		{
			var label = currencyLabel;
			return label;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetCurrencyLabel(ScaledLabel value)
		{
			currencyLabel = value;
		}

		internal virtual NumericTextBox GetExchRateBox()
		{
			var box = exchRateBox;
			return box;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetExchRateBox(NumericTextBox value)
		{
			// Same detach-then-attach pattern as SetCurrencyBox, but only ValidateQuantityField on
			// Validating is moved.
			var validatingHandler = new System.ComponentModel.CancelEventHandler(ValidateQuantityField);
			var box = exchRateBox;
			if (box != null)
			{
				box.Validating -= validatingHandler;
			}

			exchRateBox = value;
			box = exchRateBox;
			if (box != null)
			{
				box.Validating += validatingHandler;
			}
		}

		internal virtual ScaledLabel GetExchRateLabel()
		{
			var label = exchRateLabel;
			return label;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetExchRateLabel(ScaledLabel value)
		{
			exchRateLabel = value;
		}

		internal virtual ScalingButton GetSearchStaffButton()
		{
			var button = searchStaffButton;
			return button;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSearchStaffButton(ScalingButton value)
		{
			// A click on the staff search button runs OnCommandI. Whether the button is armed is
			// decided elsewhere, by UpdateFieldStates and SaveNewEntry.
			var clickHandler = new EventHandler(OnCommandI);
			var button = searchStaffButton;
			if (button != null)
			{
				button.Click -= clickHandler;
			}

			searchStaffButton = value;
			button = searchStaffButton;
			if (button != null)
			{
				button.Click += clickHandler;
			}
		}

		/// <summary>
		/// HandleLoad makes this box read-only, and no shown code makes it editable again.
		/// </summary>
		internal virtual OverwriteTextBox GetInChargeNameBox()
		{
			var box = inChargeNameBox;
			return box;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetInChargeNameBox(OverwriteTextBox value)
		{
			inChargeNameBox = value;
		}

		internal virtual ScaledLabel GetInChargeNameLabel()
		{
			var label = inChargeNameLabel;
			return label;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetInChargeNameLabel(ScaledLabel value)
		{
			inChargeNameLabel = value;
		}

		internal virtual OverwriteTextBox GetInChargeBox()
		{
			var box = inChargeBox;
			return box;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetInChargeBox(OverwriteTextBox value)
		{
			// The in-charge box carries two handlers, OnCategoryKeyPress on KeyPress and
			// ValidateName on Validating. Both move together, so a replaced box keeps neither.
			var keyPressHandler = new KeyPressEventHandler(OnCategoryKeyPress);
			var validatingHandler = new System.ComponentModel.CancelEventHandler(ValidateName);
			var box = inChargeBox;
			if (box != null)
			{
				box.KeyPress -= keyPressHandler;
				box.Validating -= validatingHandler;
			}

			inChargeBox = value;
			box = inChargeBox;
			if (box != null)
			{
				box.KeyPress += keyPressHandler;
				box.Validating += validatingHandler;
			}
		}

		internal virtual ScaledLabel GetInChargeLabel()
		{
			var label = inChargeLabel;
			return label;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetInChargeLabel(ScaledLabel value)
		{
			inChargeLabel = value;
		}

		/// <summary>
		/// session must not be null. It is stored in commandStates and given a back reference to
		/// this form, and every rights check here passes commandStates.Title.
		/// </summary>
		public InvoiceEditForm(CustomTabPage session, string mode)
		{
			// Load is subscribed before anything else, so HandleLoad runs once the form first
			// loads, after the constructor has finished.
			Load += HandleLoad;

			// All six tables exist before InitializeComponent runs. custTable alone comes from
			// BuildDetailTableSchema; the other five are built from store schemas through
			// StartupChecks.ActiveStore.
			headerTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.LS()));
			acctDetailTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.LR()));
			lineTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.tr()));
			custTable = BuildDetailTableSchema();
			summaryTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.LW()));
			historyTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.lT()));

			// All state flags start false and commandStates starts as null. commandStates is
			// overwritten with session right after InitializeComponent.
			categoryEnabled = false;
			currencyEnabled = false;
			backupPath = StringTable.GetText4();
			headerDirty = false;
			isEditing = false;
			commandStates = null;
			allowEmptyLines = false;
			isDirty = false;

			InitializeComponent();

			// formMode is read again in HandleLoad, which switches on the same four values in the
			// same order.
			formMode = mode;
			commandStates = session;
			commandStates.Session = this;

			// Cases are tried top to bottom with an exact, case-sensitive comparison (the false
			// argument to CompareString). A mode matching none of the four leaves WriteFileFilter
			// uncalled.
			switch (formMode)
			{
				case var @case when Operators.CompareString(@case, StringTable.nl(), false) == 0:
					WriteFileFilter(StringTable.tS());

					break;
				case var case2 when Operators.CompareString(case2, StringTable.nM(), false) == 0:
					WriteFileFilter(StringTable.ts());

					break;
				case var case3 when Operators.CompareString(case3, StringTable.CachedString1024(), false) == 0:
					WriteFileFilter(StringTable.tT());

					break;
				case var case4 when Operators.CompareString(case4, StringTable.CachedString1014(), false) == 0:
					WriteFileFilter(StringTable.tt());

					break;
			}
		}

		/// <summary>
		/// Adds one blank row to lineTable, custTable, historyTable and the grid, so all four grow
		/// by one. ApplyRowState then styles only the new last grid row; for example, a grid of 4
		/// rows grows to 5 and ApplyRowState(4) runs.
		/// </summary>
		private void AddLedgerRows()
		{
			lineTable.Rows.Add();
			custTable.Rows.Add();
			historyTable.Rows.Add();
			InvDetailGrid().Rows.Add();

			ApplyRowState(InvDetailGrid().RowCount - 1);
		}

		private void UpdateFieldStates()
		{
			// While isDirty is set, nothing below runs and the fields keep their current state.
			if (unchecked(isDirty ? 1 : 0) != 0)
				return;

			// There are three states. An empty customer code after Trim locks all six fields; for
			// example, a code of two spaces counts as empty. A code with an empty invoice number
			// opens only the invoice number. Both filled opens the rest, with the currency and
			// exchange-rate boxes gated further.
			if (CustCodeTextBox().Text.Trim().Length == 0)
			{
				InvoiceNoTextBox().SetEditable(false);
				DueDateBox().ControlEnabled = false;
				GetCurrencyBox().SetEnabled(false);
				GetExchRateBox().SetActive(false);
				GetInChargeBox().SetEditable(false);
				GetSearchStaffButton().Armed = false;
			}
			else
			{
				// InvoiceNoTextBox is made editable in both inner branches, so a non-blank
				// customer code alone is enough to unlock it.
				InvoiceNoTextBox().SetEditable(true);

				if (InvoiceNoTextBox().Text.Trim().Length == 0)
				{
					DueDateBox().ControlEnabled = false;
					GetCurrencyBox().SetEnabled(false);
					GetExchRateBox().SetActive(false);
					GetInChargeBox().SetEditable(false);
					GetSearchStaffButton().Armed = false;
				}
				else
				{
					InvoiceNoTextBox().SetEditable(true);
					DueDateBox().ControlEnabled = true;
					// The currency box follows currencyEnabled only. The exchange-rate box below
					// ignores that flag and depends on the currency text instead.
					if (unchecked(currencyEnabled ? 1 : 0) != 0)
					{
						GetCurrencyBox().SetEnabled(true);
					}
					else
					{
						GetCurrencyBox().SetEnabled(false);
					}

					// The exchange-rate box is active only when the currency text differs from
					// AppConfig.ReportFormat by exact, case-sensitive comparison. The same letters
					// in another case count as different and activate it.
					if (Operators.CompareString(GetCurrencyBox().Text, AppConfig.ReportFormat, false) == 0)
					{
						GetExchRateBox().SetActive(false);
					}
					else
					{
						GetExchRateBox().SetActive(true);
					}

					GetInChargeBox().SetEditable(true);
					GetSearchStaffButton().Armed = true;
				}
			}
		}

		/// <summary>
		/// Rights check with StringTable.tU() against commandStates.Title. On refusal, the menus
		/// are reset and the company desktop's currently selected tab is removed, and the rest of
		/// the load setup is skipped.
		/// </summary>
		private void HandleLoad(object sender, EventArgs e)
		{
			// acctCodeValue is passed to every later rights check in this form. It follows the
			// same mode-to-value mapping the constructor used for WriteFileFilter.
			switch (formMode)
			{
				case var @case when Operators.CompareString(@case, StringTable.nl(), false) == 0:
					acctCodeValue = StringTable.tS();
					break;
				case var case2 when Operators.CompareString(case2, StringTable.nM(), false) == 0:
					acctCodeValue = StringTable.ts();
					break;
				case var case3 when Operators.CompareString(case3, StringTable.CachedString1024(), false) == 0:
					acctCodeValue = StringTable.tT();
					break;
				case var case4 when Operators.CompareString(case4, StringTable.CachedString1014(), false) == 0:
					acctCodeValue = StringTable.tt();
					break;
			}

			bool flag = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, acctCodeValue, StringTable.tU(), commandStates.Title, true, true);
			if (flag)
			{
				base.ResetMenus();
				MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
				return;
			}
			// Reached only when the right was granted.
			EnableActionButtons();
			// categoryEnabled is true only for the third mode. exchangeRate is −1 for the first
			// and fourth modes and 1 for the other two. currencyCode and currencyCodeLabel both
			// take the mode string itself, and dbConnection is WildcardAny for the first two modes
			// and WildcardAll for the last two. The remaining labels come from Translate, keyed by
			// this form's object path plus StringTable.tu().
			switch (formMode)
			{
				case var @case when Operators.CompareString(@case, StringTable.nl(), false) == 0:
					categoryEnabled = false;
					currencyName = StringTable.lr();
					exchangeRate = decimal.MinusOne;
					currencyCode = StringTable.nl();
					companyName = Translate(BuildObjectPath(this) + StringTable.tu(), StringTable.tV(), AppConfig.LastFileName);
					currencyCodeLabel = StringTable.nl();
					dbConnection = AccountSearchForm.SearchMode.WildcardAny;
					costCenterValue = Translate(BuildObjectPath(this) + StringTable.tu(), StringTable.tv(), AppConfig.LastFileName);
					currentCode = Translate(BuildObjectPath(this) + StringTable.tu(), StringTable.tW(), AppConfig.LastFileName);
					break;
				case var case2 when Operators.CompareString(case2, StringTable.nM(), false) == 0:
					categoryEnabled = false;
					currencyName = StringTable.lr();
					exchangeRate = decimal.One;
					currencyCode = StringTable.nM();
					companyName = Translate(BuildObjectPath(this) + StringTable.tu(), StringTable.tw(), AppConfig.LastFileName);
					currencyCodeLabel = StringTable.nM();
					dbConnection = AccountSearchForm.SearchMode.WildcardAny;
					costCenterValue = Translate(BuildObjectPath(this) + StringTable.tu(), StringTable.tX(), AppConfig.LastFileName);
					currentCode = Translate(BuildObjectPath(this) + StringTable.tu(), StringTable.tW(), AppConfig.LastFileName);
					break;
				case var case3 when Operators.CompareString(case3, StringTable.CachedString1024(), false) == 0:
					categoryEnabled = true;
					currencyName = StringTable.lS();
					exchangeRate = decimal.One;
					currencyCode = StringTable.CachedString1024();
					companyName = Translate(BuildObjectPath(this) + StringTable.tu(), StringTable.tV(), AppConfig.LastFileName);
					currencyCodeLabel = StringTable.CachedString1024();
					dbConnection = AccountSearchForm.SearchMode.WildcardAll;
					costCenterValue = Translate(BuildObjectPath(this) + StringTable.tu(), StringTable.tX(), AppConfig.LastFileName);
					currentCode = Translate(BuildObjectPath(this) + StringTable.tu(), StringTable.tx(), AppConfig.LastFileName);
					break;
				case var case4 when Operators.CompareString(case4, StringTable.CachedString1014(), false) == 0:
					categoryEnabled = false;
					currencyName = StringTable.lS();
					exchangeRate = decimal.MinusOne;
					currencyCode = StringTable.CachedString1014();
					companyName = Translate(BuildObjectPath(this) + StringTable.tu(), StringTable.tY(), AppConfig.LastFileName);
					currencyCodeLabel = StringTable.CachedString1014();
					dbConnection = AccountSearchForm.SearchMode.WildcardAll;
					costCenterValue = Translate(BuildObjectPath(this) + StringTable.tu(), StringTable.tv(), AppConfig.LastFileName);
					currentCode = Translate(BuildObjectPath(this) + StringTable.tu(), StringTable.tx(), AppConfig.LastFileName);
					break;
			}

			// Replace swaps every occurrence of the token. The two customer labels get currentCode
			// for the ty() token, and the invoice label gets companyName for tZ(). A caption
			// without the token stays as it is.
			CustCodeLabel().Text = CustCodeLabel().Text.Replace(StringTable.ty(), currentCode);
			CustNameLabel().Text = CustNameLabel().Text.Replace(StringTable.ty(), currentCode);
			InvoiceNoLabel().Text = InvoiceNoLabel().Text.Replace(StringTable.tZ(), companyName);

			// The grid gets a back reference to this form.
			InvDetailGrid().Table = this;

			// These fields start locked. SaveNewEntry later arms the three search buttons, and
			// UpdateFieldStates governs the customer-dependent fields.
			CustNameTextBox().SetEditable(false);
			GetInChargeNameBox().SetEditable(false);
			AcctNameColumn().UseSystemColors = false;
			AcctCodeTextBox().SetEditable(false);
			AcctNameTextBox().SetEditable(false);
			SearchAcctCodeButton().Armed = false;
			CostCenterTextBox().SetEditable(false);
			CostDescriptionTextBox().SetEditable(false);
			SearchCostCenterButton().Armed = false;
			ParticularTextBox().SetEditable(false);
			SearchParticularButton().Armed = false;
			TotalAmountNumericBox().SetActive(false);
			LastUserTextBox().SetEditable(false);
			LastUpdateTextBox().SetEditable(false);
			ConfirmByTextBox().SetEditable(false);
			ConfirmAtTextBox().SetEditable(false);

			// ResetForm runs with StringTable.GetText4(), the same argument used after a voucher
			// is not found, and then focus goes to the voucher type box.
			ResetForm(StringTable.GetText4());

			VoucherTypeTextBox().Focus();
		}

		/// <summary>
		/// Tries to confirm a pending edit first. The drop is refused while SaveButton stays
		/// armed, meaning an edit is still open or could not be confirmed.
		/// </summary>
		public override bool CanAcceptDrop()
		{
			// TryClick runs before Armed is read, so the answer reflects the state after any
			// attempt to confirm.
			SaveButton().TryClick();

			// base.CanAcceptDrop is consulted only when SaveButton is not armed.
			bool result = SaveButton().Armed ? false : base.CanAcceptDrop();

			return result;
		}

		/// <summary>
		/// Deletes the voucher whose keys are in VoucherTypeTextBox and VoucherNoTextBox, along with its
		/// related, line, extra and summary rows. Checks run in this order: rights, open period,
		/// existence, dependents, confirmation.
		/// </summary>
		private void SaveEntry(object sender, EventArgs e)
		{
			string caption;
			string message;
			// One SchemaNode serves both count queries. Reset clears it before Title, Description,
			// Note, Name and Alias are filled again.
			var node = new SchemaNode();
			// An empty ConfirmByTextBox selects a different rights code for the check. Without the
			// right, the method returns before any message or query runs.
			var flag = ConfirmByTextBox().Text.Trim().Length == 0;
			if (flag)
			{
				if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, acctCodeValue, StringTable.tz(), commandStates.Title, true, true)) return;
			}
			else
			{
				if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, acctCodeValue, StringTable.UA(), commandStates.Title, true, true)) return;
			}

			// The voucher date must lie between DefaultFont and DefaultFolder inclusive. These are
			// compared as strings, so both bounds and TranDateBox().IsoDate must use the same sortable
			// format, such as year first, or the check accepts wrong dates.
			if (Operators.CompareString(TranDateBox().IsoDate, AppConfig.DefaultFont, false) < 0 || Operators.CompareString(TranDateBox().IsoDate, AppConfig.DefaultFolder, false) > 0)
			{
				caption = Translate(BuildObjectPath(this) + StringTable.Ua(), StringTable.OM(), AppConfig.LastFileName);
				message = Translate(BuildObjectPath(this) + StringTable.Ua(), StringTable.UB(), AppConfig.LastFileName);
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				// The first query counts rows of the LS table matching voucher type, voucher
				// number and currencyCodeLabel. Each value passes through EscapeValue and sits
				// between CachedString215 and CachedString216, and the clauses are joined with
				// AndKeyword.
				node.Reset();
				node.Title = StartupChecks.DataSource;
				node.Description = StartupChecks.SessionToken;
				node.Note = StringTable.LS();
				node.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847());
				var query = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847()) +
							StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text) + StringTable.CachedString216();
				query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848()) +
						StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherNoTextBox().Text) + StringTable.CachedString216();
				query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString214()) +
						StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(currencyCodeLabel) + StringTable.CachedString216();
				node.Alias = query;
				// A zero count means the header is missing. The user is told, the form is reset,
				// the voucher type is cleared, and nothing is deleted. The integer is widened to
				// decimal only for this comparison.
				var flag2 = decimal.Compare(new decimal(StartupChecks.ActiveStore.ScalarInteger(node)), decimal.Zero) == 0;
				if (flag2)
				{
					caption = Translate(BuildObjectPath(this) + StringTable.Ua(), StringTable.OM(), AppConfig.LastFileName);
					message = Translate(BuildObjectPath(this) + StringTable.Ua(), StringTable.Ub(), AppConfig.LastFileName);
					MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					ResetForm(StringTable.GetText4());
					VoucherTypeTextBox().Text = StringTable.GetText4();
					VoucherTypeTextBox().Focus();
				}
				else
				{
					// The second query counts rows of the LW table for the customer code, invoice
					// number and currencyCode, plus the condition in StringTable.Uc(). It is keyed
					// by the customer fields, not by the voucher keys used for the header.
					node.Reset();
					node.Title = StartupChecks.DataSource;
					node.Description = StartupChecks.SessionToken;
					node.Note = StringTable.LW();
					node.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString849(), StringTable.UC());
					query = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString849()) +
							StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(CustCodeTextBox().Text) + StringTable.CachedString216();
					query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
					query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString852()) +
							StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(InvoiceNoTextBox().Text) + StringTable.CachedString216();
					query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
					query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString851()) +
							StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(currencyCode) + StringTable.CachedString216();
					query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
					query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString853()) +
							StringTable.Uc();
					node.Alias = query;
					// Any count above zero blocks deletion and shows message UD, with companyName
					// and costCenterValue filled in for the tZ() and Ud() tokens. This result is
					// read as text and converted with Conversions.ToInteger, unlike the first
					// query's ScalarInteger.
					var flag3 = Conversions.ToInteger(StartupChecks.ActiveStore.ScalarText(node)) > 0;
					if (flag3)
					{
						caption = Translate(BuildObjectPath(this) + StringTable.Ua(), StringTable.OM(), AppConfig.LastFileName);
						message =
							Translate(BuildObjectPath(this) + StringTable.Ua(), StringTable.UD(), AppConfig.LastFileName)
								.Replace(StringTable.tZ(), companyName)
								.Replace(StringTable.Ud(), costCenterValue);
						MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						VoucherNoTextBox().Focus();
					}
					else
					{
						caption = Translate(BuildObjectPath(this) + StringTable.Ua(), StringTable.tz(), AppConfig.LastFileName);
						message = Translate(BuildObjectPath(this) + StringTable.Ua(), StringTable.UE(), AppConfig.LastFileName);
						// The Yes/No prompt defaults to No (Button2), so pressing Enter cancels.
						// Choosing No only refocuses the voucher number.
						var dialogResult = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button2);
						var flag4 = dialogResult == DialogResult.No;
						if (flag4)
						{
							VoucherNoTextBox().Focus();
						}
						else
						{
							// The delete conditions are built before the batch opens. Unlike the
							// count queries, each value ends with LoadString430 and AndKeyword is
							// appended without CachedString217.
							var headerDelete = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847()) +
											   StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text) + StringTable.LoadString430();
							headerDelete += StartupChecks.ActiveStore.AndKeyword();
							headerDelete = headerDelete + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848()) +
										   StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherNoTextBox().Text) + StringTable.LoadString430();
							headerDelete += StartupChecks.ActiveStore.AndKeyword();
							headerDelete = headerDelete + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString214()) +
										   StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(currencyCodeLabel) + StringTable.LoadString430();
							var relatedDelete = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.Ue(), StringTable.CachedString847()) +
												StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text) + StringTable.LoadString430();
							relatedDelete += StartupChecks.ActiveStore.AndKeyword();
							relatedDelete = relatedDelete + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.Ue(), StringTable.CachedString848()) +
											StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherNoTextBox().Text) + StringTable.LoadString430();
							var lineDelete = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.tr(), StringTable.CachedString847()) +
											 StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text) + StringTable.LoadString430();
							lineDelete += StartupChecks.ActiveStore.AndKeyword();
							lineDelete = lineDelete + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.tr(), StringTable.CachedString848()) +
										 StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherNoTextBox().Text) + StringTable.LoadString430();
							var extraDelete = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.UF(), StringTable.CachedString847()) +
											  StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text) + StringTable.LoadString430();
							extraDelete += StartupChecks.ActiveStore.AndKeyword();
							extraDelete = extraDelete + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.UF(), StringTable.CachedString848()) +
										  StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherNoTextBox().Text) + StringTable.LoadString430();
							var summaryDelete = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString847()) +
												StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text) + StringTable.LoadString430();
							summaryDelete += StartupChecks.ActiveStore.AndKeyword();
							summaryDelete = summaryDelete + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString848()) +
											StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherNoTextBox().Text) + StringTable.LoadString430();
							// All five deletes are issued between ActiveStore.BeginBatch() and
							// ActiveStore.RunBatch(DataSource); keep them inside that bracket so that a
							// failure partway does not leave a header without its lines or lines
							// without a header.
							StartupChecks.ActiveStore.BeginBatch();
							// Deletion order is header, related rows, lines, extra rows, summary.
							// Each statement is keyed by the same two values (the VoucherTypeTextBox and
							// VoucherNoTextBox text), and only the header delete is also keyed by
							// currencyCodeLabel.
							StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), headerDelete);
							StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.Ue(), relatedDelete);
							StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.tr(), lineDelete);
							StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.UF(), extraDelete);
							StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), summaryDelete);
							StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
							// After deletion the voucher type is kept. ResetForm receives its
							// current text, and only the voucher number is cleared and focused.
							ResetForm(VoucherTypeTextBox().Text);
							VoucherNoTextBox().Text = StringTable.GetText4();
							VoucherNoTextBox().Focus();
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs the same sequence of checks as SaveEntry, with its own message keys: rights
		/// (GetText101() or ss(), chosen by ConfirmByTextBox), date window and header existence. A
		/// summary count then decides which header fields stay locked, and the form enters edit
		/// mode.
		/// </summary>
		private void SaveNewEntry(object sender, EventArgs e)
		{
			string caption;
			string message;
			var node = new SchemaNode();
			var flag = ConfirmByTextBox().Text.Trim().Length == 0;
			if (flag)
			{
				if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, acctCodeValue, StringTable.GetText101(), commandStates.Title, true, true)) return;
			}
			else
			{
				if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, acctCodeValue, StringTable.ss(), commandStates.Title, true, true)) return;
			}

			// The date window is the same as in SaveEntry; messages here are keyed by
			// StringTable.Uf().
			if (Operators.CompareString(TranDateBox().IsoDate, AppConfig.DefaultFont, false) < 0 || Operators.CompareString(TranDateBox().IsoDate, AppConfig.DefaultFolder, false) > 0)
			{
				caption = Translate(BuildObjectPath(this) + StringTable.Uf(), StringTable.OM(), AppConfig.LastFileName);
				message = Translate(BuildObjectPath(this) + StringTable.Uf(), StringTable.UB(), AppConfig.LastFileName);
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				node.Reset();
				node.Title = StartupChecks.DataSource;
				node.Description = StartupChecks.SessionToken;
				node.Note = StringTable.LS();
				node.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847());
				var query = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847()) +
							StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text) + StringTable.CachedString216();
				query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848()) +
						StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherNoTextBox().Text) + StringTable.CachedString216();
				query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString214()) +
						StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(currencyCodeLabel) + StringTable.CachedString216();
				node.Alias = query;
				var flag2 = decimal.Compare(new decimal(StartupChecks.ActiveStore.ScalarInteger(node)), decimal.Zero) == 0;
				if (flag2)
				{
					caption = Translate(BuildObjectPath(this) + StringTable.Uf(), StringTable.OM(), AppConfig.LastFileName);
					message = Translate(BuildObjectPath(this) + StringTable.Uf(), StringTable.Ub(), AppConfig.LastFileName);
					MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					ResetForm(StringTable.GetText4());
					VoucherTypeTextBox().Text = StringTable.GetText4();
					VoucherTypeTextBox().Focus();
				}
				else
				{
					node.Reset();
					node.Title = StartupChecks.DataSource;
					node.Description = StartupChecks.SessionToken;
					node.Note = StringTable.LW();
					// Unlike SaveEntry, the count uses column CachedString852 with UC(), the
					// filter has no currency clause, and node.Mapping is set before the query
					// runs.
					node.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString852(), StringTable.UC());
					query = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString849()) +
							StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(CustCodeTextBox().Text) + StringTable.CachedString216();
					query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
					query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString852()) +
							StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(InvoiceNoTextBox().Text) + StringTable.CachedString216();
					query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
					query = query + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString853()) +
							StringTable.UG();
					node.Alias = query;

					node.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString305());

					// A positive count sets allowEmptyLines, which locks the customer code, its
					// search button, the invoice number, currency and exchange rate. For example,
					// a count of 2 locks them and 0 leaves them editable.
					var flag3 = decimal.Compare(new decimal(StartupChecks.ActiveStore.ScalarInteger(node)), decimal.Zero) > 0;
					if (flag3)
					{
						allowEmptyLines = true;
					}
					else
					{
						allowEmptyLines = false;
					}
					// Requires headerTable to hold at least one row. With none, Rows[0] throws
					// after the count queries and before any row is added or any control changes.
					lookupKey = headerTable.Rows[0][StringTable.KK()].ToString();
					// One blank row goes to each of the three tables and the grid, as in
					// AddLedgerRows, but without its single-row ApplyRowState. The loop below
					// styles every row instead.
					lineTable.Rows.Add();
					custTable.Rows.Add();
					historyTable.Rows.Add();
					InvDetailGrid().Rows.Add();
					VoucherTypeTextBox().SetEditable(false);
					VoucherNoTextBox().SetEditable(false);
					SearchVoucherNoButton().Armed = false;
					TranDateBox().ControlEnabled = true;
					var flag4 = allowEmptyLines;
					if (flag4)
					{
						CustCodeTextBox().SetEditable(false);
						SearchCustCodeButton().Armed = false;
						InvoiceNoTextBox().SetEditable(false);
					}
					else
					{
						CustCodeTextBox().SetEditable(true);
						SearchCustCodeButton().Armed = true;
						InvoiceNoTextBox().SetEditable(true);
					}
					DueDateBox().ControlEnabled = true;
					var flag5 = allowEmptyLines;
					if (flag5)
					{
						GetCurrencyBox().SetEnabled(false);
						GetExchRateBox().SetActive(false);
					}
					else
					{
						GetCurrencyBox().SetEnabled(true);
						GetExchRateBox().SetActive(true);
					}
					GetInChargeBox().SetEditable(true);
					GetSearchStaffButton().Armed = true;
					((ExtendedDataGrid)InvDetailGrid()).SetStylingEnabled(true);
					InvDetailGrid().ReadOnly = false;
					InvDetailGrid().SelectionMode = DataGridViewSelectionMode.CellSelect;
					SearchAcctCodeButton().Armed = true;
					SearchCostCenterButton().Armed = true;
					SearchParticularButton().Armed = true;
					// The loop covers indexes 0 through Count − 1 inclusive; with 3 grid rows,
					// ApplyRowState runs for 0, 1 and 2. The checked increment throws on overflow
					// instead of wrapping.
					var lastRow = InvDetailGrid().Rows.Count - 1;
					var rowIndex = 0;
					while (rowIndex <= lastRow)
					{
						ApplyRowState(rowIndex);
						rowIndex = checked(rowIndex + 1);
					}

					// isEditing and the disabled navigation buttons keep the user inside the edit
					// session until it is confirmed or cancelled. CanAcceptDrop depends on
					// SaveButton being armed.
					isEditing = true;
					PreviousButton().Armed = false;
					NextButton().Armed = false;
					EditButton().Armed = false;
					DeleteButton().Armed = false;
					NewButton().Armed = false;
					SaveButton().Armed = true;
					TranDateBox().Focus();
				}
			}
		}

		private void HandleCancel(object sender, EventArgs e)
		{
			// Rights check with StringTable.Ug(). A refusal returns with the form unchanged.
			var flag = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, acctCodeValue, StringTable.Ug(), commandStates.Title, true, true);
			if (flag)
			{
			}
			else
			{
				// The reset keeps the voucher type. headerDirty is raised and lookupKey goes back
				// to GetText4(), replacing the value SaveNewEntry read from headerTable.
				ResetForm(VoucherTypeTextBox().Text);
				headerDirty = true;
				lookupKey = StringTable.GetText4();
				VoucherTypeTextBox().Focus();
			}
		}
	}
}
