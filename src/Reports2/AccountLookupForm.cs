/*
 * Runs a dialog for choosing an account. The user types comma-separated keywords, and each change
 * builds a query and queues it. A background worker runs the newest queued query against the
 * active store. Results return through progress reports on the UI thread, where only the latest
 * search's result is copied into a three-column table and bound to the grid. The queue and the two
 * result lists grow in step, so one index names a search, its raw result and its display table.
 * Header clicks and the more-data button change the sort or row cap and queue a fresh search,
 * while OK or a double-click stores the chosen code, stops the worker and closes the dialog.
 */
namespace Reports2;

using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

/// <summary>
/// Each control field is reached through a Get/Set pair, and the setters move event handlers from
/// the old control to the new one, so replacing a control keeps its events wired.
/// </summary>
[DesignerGenerated]
public class AccountLookupForm : App.Controls.ScaledForm
{
	/// <summary>
	/// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
	/// </summary>
	private IContainer components;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Button_OK")]
	private App.Controls.ScalingButton _buttonOk;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Button_Cancel")]
	private App.Controls.ScalingButton _buttonCancel;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Column_AcctCode")]
	private App.StyledTextColumn2 _columnAcctCode;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Column_AcctName")]
	private App.StyledTextColumn2 _columnAcctName;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Column_AcctCName")]
	private App.StyledTextColumn2 _columnAcctCName;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("DataGridView_AccountList")]
	private App.Controls.ExtendedDataGrid _accountList;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Column_Prefix")]
	private App.StyledTextColumn2 _columnPrefix;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("TextBox_SearchKeyWord")]
	private App.Controls.OverwriteTextBox _searchKeyWordBox;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_SearchKeyWord")]
	private App.Controls.ScaledLabel _searchKeyWordLabel;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Button_MoreData")]
	private App.Controls.ScalingButton _moreDataButton;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_MultiWordB")]
	private App.Controls.ScaledLabel _multiWordBLabel;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_WildcardB")]
	private App.Controls.ScaledLabel _wildcardBLabel;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_MultiWordA")]
	private App.Controls.ScaledLabel _multiWordALabel;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_WildcardA")]
	private App.Controls.ScaledLabel _wildcardALabel;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("BackgroundWorker")]
	private BackgroundWorker _worker;

	/// <summary>
	/// Set in the constructor after InitializeComponent and read only by BuildQuery to pick the
	/// base filter.
	/// </summary>
	private LookupMode lookupMode;

	/// <summary>
	/// Holds the GetText4 value until OK or a double-click copies the current row's account cell
	/// into it.
	/// </summary>
	private string selectedAccount;

	/// <summary>
	/// Queued queries, one per search; this list is also the lock guarding itself and the two lists
	/// below. The worker sets a slot to null once it has run it, and entries are never removed, so
	/// indexes stay stable for the form's life.
	/// </summary>
	private System.Collections.Generic.List<App.Controls.SchemaNode> pendingQueries;

	/// <summary>
	/// Raw tables from the store at the index of the query that produced them; a slot stays null
	/// until its query finishes, and for any search the worker skipped.
	/// </summary>
	private System.Collections.Generic.List<DataTable> queryResults;

	/// <summary>
	/// Grid-ready tables built by ShowResults, indexed like queryResults.
	/// </summary>
	private System.Collections.Generic.List<DataTable> displayTables;

	/// <summary>
	/// Maximum rows shown: it starts at 100, doubles on each more-data click and goes back to 100
	/// whenever the keyword changes.
	/// </summary>
	private int rowLimit;

	private bool isActive;

	/// <summary>
	/// Grid column 0 to 2 that BuildQuery orders by; the start of 0 ascending matches the header
	/// marker Load sets.
	/// </summary>
	private int sortColumn;

	private bool sortAscending;

	/// <summary>
	/// Values start at 1. BuildQuery maps each one to a base filter, and any other value leaves the
	/// filter at its GetText4 start.
	/// </summary>
	public enum LookupMode
	{
		Exact = 1,
		Start,
		End,
		StartAndEnd,
		Contains,
		Any
	}

	/// <summary>
	/// base.Dispose runs in finally so the form is torn down even if releasing the container
	/// throws.
	/// </summary>
	[DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		try
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
		}
		finally
		{
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Builds and lays out the controls. The grid is read-only with full-row selection and
	/// NotSortable columns, so ordering only changes through the header-click handler, which
	/// re-queries. The keyword box upper-cases input and caps it at 50 characters. AcceptButton and
	/// CancelButton make Enter and Escape click OK and Cancel. The worker is set to report progress
	/// and accept cancellation, which DoWork and the button handlers rely on.
	/// </summary>
	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		SetButtonOk(new App.Controls.ScalingButton());
		SetButtonCancel(new App.Controls.ScalingButton());
		SetAccountList(new App.Controls.ExtendedDataGrid());
		SetColumnAcctCode(new App.StyledTextColumn2());
		SetColumnAcctName(new App.StyledTextColumn2());
		SetColumnAcctCName(new App.StyledTextColumn2());
		SetSearchKeyWordBox(new App.Controls.OverwriteTextBox());
		SetSearchKeyWordLabel(new App.Controls.ScaledLabel());
		SetMoreDataButton(new App.Controls.ScalingButton());
		SetMultiWordBLabel(new App.Controls.ScaledLabel());
		SetWildcardBLabel(new App.Controls.ScaledLabel());
		SetMultiWordALabel(new App.Controls.ScaledLabel());
		SetWildcardALabel(new App.Controls.ScaledLabel());
		SetWorker(new BackgroundWorker());
		((ISupportInitialize)GetAccountList()).BeginInit();
		SuspendLayout();
		GetButtonOk().Armed = false;
		GetButtonOk().ScalingEnabled = true;
		GetButtonOk().Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
		GetButtonOk().HeightOffset = 0;
		GetButtonOk().Location = new Point(602, 319);
		GetButtonOk().Margin = new Padding(2, 28, 2, 2);
		GetButtonOk().Name = Localization.StringTable.OkButtonName();
		GetButtonOk().LeftOffset = 0;
		GetButtonOk().WidthOffset = 0;
		GetButtonOk().Size = new Size(96, 24);
		GetButtonOk().TabIndex = 6;
		GetButtonOk().Text = Localization.StringTable.OkButtonText();
		GetButtonOk().ToolTipText = Localization.StringTable.GetText4();
		GetButtonOk().UseVisualStyleBackColor = true;
		GetButtonCancel().Armed = true;
		GetButtonCancel().ScalingEnabled = true;
		GetButtonCancel().DialogResult = DialogResult.Cancel;
		GetButtonCancel().Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
		GetButtonCancel().HeightOffset = 0;
		GetButtonCancel().Location = new Point(702, 319);
		GetButtonCancel().Margin = new Padding(2, 28, 2, 2);
		GetButtonCancel().Name = Localization.StringTable.CancelButtonName();
		GetButtonCancel().LeftOffset = 0;
		GetButtonCancel().WidthOffset = 0;
		GetButtonCancel().Size = new Size(96, 24);
		GetButtonCancel().TabIndex = 7;
		GetButtonCancel().Text = Localization.StringTable.CancelButtonText();
		GetButtonCancel().ToolTipText = Localization.StringTable.GetText4();
		GetButtonCancel().UseVisualStyleBackColor = true;
		GetAccountList().SetStylingEnabled(true);
		GetAccountList().AllowUserToAddRows = false;
		GetAccountList().AllowUserToDeleteRows = false;
		GetAccountList().AllowUserToResizeRows = false;
		GetAccountList().ColumnHeadersHeight = 25;
		GetAccountList().ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		GetAccountList().Columns.AddRange(GetColumnAcctCode(), GetColumnAcctName(), GetColumnAcctCName());
		GetAccountList().EditMode = DataGridViewEditMode.EditOnEnter;
		GetAccountList().Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		GetAccountList().SetStyleMode(0);
		GetAccountList().Location = new Point(11, 48);
		GetAccountList().Margin = new Padding(2);
		GetAccountList().MultiSelect = false;
		GetAccountList().Name = Localization.StringTable.AccountListName();
		GetAccountList().ReadOnly = true;
		GetAccountList().RowHeadersWidth = 30;
		GetAccountList().RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		GetAccountList().RowTemplate.Height = 27;
		GetAccountList().SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		GetAccountList().SetLeftOffset(0);
		GetAccountList().SetWidthOffset(0);
		GetAccountList().Size = new Size(787, 189);
		GetAccountList().TabIndex = 8;
		GetColumnAcctCode().HeaderText = Localization.StringTable.AcctCodeHeader();
		GetColumnAcctCode().Name = Localization.StringTable.AcctCodeColumnName();
		GetColumnAcctCode().ReadOnly = true;
		GetColumnAcctCode().SortMode = DataGridViewColumnSortMode.NotSortable;
		GetColumnAcctCode().Width = 140;
		GetColumnAcctName().HeaderText = Localization.StringTable.AcctNameHeader();
		GetColumnAcctName().Name = Localization.StringTable.AcctNameColumnName();
		GetColumnAcctName().ReadOnly = true;
		GetColumnAcctName().SortMode = DataGridViewColumnSortMode.NotSortable;
		GetColumnAcctName().Width = 310;
		GetColumnAcctCName().HeaderText = Localization.StringTable.AcctCNameHeader();
		GetColumnAcctCName().Name = Localization.StringTable.AcctCNameColumnName();
		GetColumnAcctCName().ReadOnly = true;
		GetColumnAcctCName().SortMode = DataGridViewColumnSortMode.NotSortable;
		GetColumnAcctCName().Width = 285;
		GetSearchKeyWordBox().SetEditable(true);
		GetSearchKeyWordBox().BackColor = SystemColors.Window;
		GetSearchKeyWordBox().SetDefaultBackColor(SystemColors.Window);
		GetSearchKeyWordBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
		GetSearchKeyWordBox().CharacterCasing = CharacterCasing.Upper;
		GetSearchKeyWordBox().Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		GetSearchKeyWordBox().ForeColor = SystemColors.WindowText;
		GetSearchKeyWordBox().SetDefaultForeColor(SystemColors.WindowText);
		GetSearchKeyWordBox().SetReadOnlyForeColor(SystemColors.WindowText);
		GetSearchKeyWordBox().SetChangedSinceEnter(false);
		GetSearchKeyWordBox().SetCursorPosition(0);
		GetSearchKeyWordBox().Location = new Point(145, 11);
		GetSearchKeyWordBox().Margin = new Padding(2);
		GetSearchKeyWordBox().MaxLength = 50;
		GetSearchKeyWordBox().Name = Localization.StringTable.SearchKeyWordBoxName();
		GetSearchKeyWordBox().SetLastSelectionStart(0);
		GetSearchKeyWordBox().SetLastSelectionLength(0);
		GetSearchKeyWordBox().Size = new Size(500, 22);
		GetSearchKeyWordBox().TabIndex = 38;
		GetSearchKeyWordBox().SetStoredTag(Localization.StringTable.GetText4());
		GetSearchKeyWordBox().WordWrap = false;
		GetSearchKeyWordLabel().SetAppendTitleSuffix(true);
		GetSearchKeyWordLabel().Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		GetSearchKeyWordLabel().Location = new Point(11, 14);
		GetSearchKeyWordLabel().Margin = new Padding(2);
		GetSearchKeyWordLabel().Name = Localization.StringTable.SearchKeyWordLabelName();
		GetSearchKeyWordLabel().SetLeftOffset(0);
		GetSearchKeyWordLabel().SetWidthOffset(0);
		GetSearchKeyWordLabel().Size = new Size(130, 22);
		GetSearchKeyWordLabel().TabIndex = 37;
		GetSearchKeyWordLabel().Text = Localization.StringTable.SearchKeyWordLabelText();
		GetSearchKeyWordLabel().SetHintText(Localization.StringTable.GetText4());
		GetMoreDataButton().Armed = true;
		GetMoreDataButton().ScalingEnabled = true;
		GetMoreDataButton().Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
		GetMoreDataButton().HeightOffset = 0;
		GetMoreDataButton().Location = new Point(502, 319);
		GetMoreDataButton().Margin = new Padding(2, 28, 2, 2);
		GetMoreDataButton().Name = Localization.StringTable.MoreDataButtonName();
		GetMoreDataButton().LeftOffset = 0;
		GetMoreDataButton().WidthOffset = 0;
		GetMoreDataButton().Size = new Size(96, 24);
		GetMoreDataButton().TabIndex = 53;
		GetMoreDataButton().Text = Localization.StringTable.MoreDataButtonText();
		GetMoreDataButton().ToolTipText = Localization.StringTable.GetText4();
		GetMoreDataButton().UseVisualStyleBackColor = true;
		GetMultiWordBLabel().SetAppendTitleSuffix(true);
		GetMultiWordBLabel().Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		GetMultiWordBLabel().Location = new Point(43, 267);
		GetMultiWordBLabel().Margin = new Padding(2);
		GetMultiWordBLabel().Name = Localization.StringTable.MultiWordBLabelName();
		GetMultiWordBLabel().SetLeftOffset(0);
		GetMultiWordBLabel().SetWidthOffset(0);
		GetMultiWordBLabel().Size = new Size(755, 22);
		GetMultiWordBLabel().TabIndex = 60;
		GetMultiWordBLabel().Text = Localization.StringTable.MultiWordBLabelText();
		GetMultiWordBLabel().SetHintText(Localization.StringTable.GetText4());
		GetWildcardBLabel().SetAppendTitleSuffix(true);
		GetWildcardBLabel().Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		GetWildcardBLabel().Location = new Point(43, 245);
		GetWildcardBLabel().Margin = new Padding(2);
		GetWildcardBLabel().Name = Localization.StringTable.WildcardBLabelName();
		GetWildcardBLabel().SetLeftOffset(0);
		GetWildcardBLabel().SetWidthOffset(0);
		GetWildcardBLabel().Size = new Size(755, 22);
		GetWildcardBLabel().TabIndex = 59;
		GetWildcardBLabel().Text = Localization.StringTable.WildcardBLabelText();
		GetWildcardBLabel().SetHintText(Localization.StringTable.GetText4());
		GetMultiWordALabel().SetAppendTitleSuffix(false);
		GetMultiWordALabel().Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		GetMultiWordALabel().Location = new Point(11, 267);
		GetMultiWordALabel().Margin = new Padding(2);
		GetMultiWordALabel().Name = Localization.StringTable.MultiWordALabelName();
		GetMultiWordALabel().SetLeftOffset(0);
		GetMultiWordALabel().SetWidthOffset(0);
		GetMultiWordALabel().Size = new Size(32, 22);
		GetMultiWordALabel().TabIndex = 58;
		GetMultiWordALabel().Text = Localization.StringTable.MultiWordALabelText();
		GetMultiWordALabel().SetHintText(Localization.StringTable.GetText4());
		GetWildcardALabel().SetAppendTitleSuffix(false);
		GetWildcardALabel().Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		GetWildcardALabel().Location = new Point(11, 245);
		GetWildcardALabel().Margin = new Padding(2);
		GetWildcardALabel().Name = Localization.StringTable.WildcardALabelName();
		GetWildcardALabel().SetLeftOffset(0);
		GetWildcardALabel().SetWidthOffset(0);
		GetWildcardALabel().Size = new Size(32, 22);
		GetWildcardALabel().TabIndex = 57;
		GetWildcardALabel().Text = Localization.StringTable.WildcardALabelText();
		GetWildcardALabel().SetHintText(Localization.StringTable.GetText4());
		GetWorker().WorkerReportsProgress = true;
		GetWorker().WorkerSupportsCancellation = true;
		AcceptButton = GetButtonOk();
		AutoScaleMode = AutoScaleMode.None;
		CancelButton = GetButtonCancel();
		ClientSize = new Size(809, 354);
		SetClientHeight(354);
		SetClientWidth(809);
		ControlBox = false;
		Controls.Add(GetMultiWordBLabel());
		Controls.Add(GetWildcardBLabel());
		Controls.Add(GetMultiWordALabel());
		Controls.Add(GetWildcardALabel());
		Controls.Add(GetMoreDataButton());
		Controls.Add(GetSearchKeyWordBox());
		Controls.Add(GetSearchKeyWordLabel());
		Controls.Add(GetAccountList());
		Controls.Add(GetButtonCancel());
		Controls.Add(GetButtonOk());
		Name = Localization.StringTable.AccountLookupFormName();
		StartPosition = FormStartPosition.CenterParent;
		Text = Localization.StringTable.AccountLookupFormTitle();
		((ISupportInitialize)GetAccountList()).EndInit();
		ResumeLayout(false);
	}

	internal virtual App.Controls.ScalingButton GetButtonOk()
	{
		return _buttonOk;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetButtonOk(App.Controls.ScalingButton value)
	{
		// Synchronized; the handler is taken off the old button before the new one gets it, so the
		// click handler follows whichever button the field holds.
		EventHandler value2 = ButtonOk_Click;
		if (_buttonOk != null)
		{
			_buttonOk.Click -= value2;
		}
		_buttonOk = value;
		if (_buttonOk != null)
		{
			_buttonOk.Click += value2;
		}
	}

	internal virtual App.Controls.ScalingButton GetButtonCancel()
	{
		return _buttonCancel;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetButtonCancel(App.Controls.ScalingButton value)
	{
		EventHandler value2 = ButtonCancel_Click;
		if (_buttonCancel != null)
		{
			_buttonCancel.Click -= value2;
		}
		_buttonCancel = value;
		if (_buttonCancel != null)
		{
			_buttonCancel.Click += value2;
		}
	}

	internal virtual App.StyledTextColumn2 GetColumnAcctCode()
	{
		return _columnAcctCode;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetColumnAcctCode(App.StyledTextColumn2 value)
	{
		_columnAcctCode = value;
	}

	internal virtual App.StyledTextColumn2 GetColumnAcctName()
	{
		return _columnAcctName;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetColumnAcctName(App.StyledTextColumn2 value)
	{
		_columnAcctName = value;
	}

	internal virtual App.StyledTextColumn2 GetColumnAcctCName()
	{
		return _columnAcctCName;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetColumnAcctCName(App.StyledTextColumn2 value)
	{
		_columnAcctCName = value;
	}

	internal virtual App.Controls.ExtendedDataGrid GetAccountList()
	{
		return _accountList;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetAccountList(App.Controls.ExtendedDataGrid value)
	{
		// Header clicks drive sorting and double-clicks drive selection; both handlers move with
		// the grid when it is replaced.
		DataGridViewCellMouseEventHandler value2 = AccountList_ColumnHeaderMouseClick;
		DataGridViewCellMouseEventHandler value3 = AccountList_CellMouseDoubleClick;
		if (_accountList != null)
		{
			_accountList.ColumnHeaderMouseClick -= value2;
			_accountList.CellMouseDoubleClick -= value3;
		}
		_accountList = value;
		if (_accountList != null)
		{
			_accountList.ColumnHeaderMouseClick += value2;
			_accountList.CellMouseDoubleClick += value3;
		}
	}

	internal virtual App.StyledTextColumn2 GetColumnPrefix()
	{
		return _columnPrefix;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetColumnPrefix(App.StyledTextColumn2 value)
	{
		_columnPrefix = value;
	}

	internal virtual App.Controls.OverwriteTextBox GetSearchKeyWordBox()
	{
		return _searchKeyWordBox;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetSearchKeyWordBox(App.Controls.OverwriteTextBox value)
	{
		// Every text change starts a new search through this handler.
		EventHandler value2 = SearchKeyWord_TextChanged;
		if (_searchKeyWordBox != null)
		{
			_searchKeyWordBox.TextChanged -= value2;
		}
		_searchKeyWordBox = value;
		if (_searchKeyWordBox != null)
		{
			_searchKeyWordBox.TextChanged += value2;
		}
	}

	internal virtual App.Controls.ScaledLabel GetSearchKeyWordLabel()
	{
		return _searchKeyWordLabel;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetSearchKeyWordLabel(App.Controls.ScaledLabel value)
	{
		_searchKeyWordLabel = value;
	}

	internal virtual App.Controls.ScalingButton GetMoreDataButton()
	{
		return _moreDataButton;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetMoreDataButton(App.Controls.ScalingButton value)
	{
		EventHandler value2 = ButtonMoreData_Click;
		if (_moreDataButton != null)
		{
			_moreDataButton.Click -= value2;
		}
		_moreDataButton = value;
		if (_moreDataButton != null)
		{
			_moreDataButton.Click += value2;
		}
	}

	internal virtual App.Controls.ScaledLabel GetMultiWordBLabel()
	{
		return _multiWordBLabel;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetMultiWordBLabel(App.Controls.ScaledLabel value)
	{
		_multiWordBLabel = value;
	}

	internal virtual App.Controls.ScaledLabel GetWildcardBLabel()
	{
		return _wildcardBLabel;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetWildcardBLabel(App.Controls.ScaledLabel value)
	{
		_wildcardBLabel = value;
	}

	internal virtual App.Controls.ScaledLabel GetMultiWordALabel()
	{
		return _multiWordALabel;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetMultiWordALabel(App.Controls.ScaledLabel value)
	{
		_multiWordALabel = value;
	}

	internal virtual App.Controls.ScaledLabel GetWildcardALabel()
	{
		return _wildcardALabel;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetWildcardALabel(App.Controls.ScaledLabel value)
	{
		_wildcardALabel = value;
	}

	internal virtual BackgroundWorker GetWorker()
	{
		return _worker;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetWorker(BackgroundWorker value)
	{
		// DoWork runs the query loop on a pool thread and ProgressChanged carries each finished
		// search back to the form.
		DoWorkEventHandler value2 = Worker_DoWork;
		ProgressChangedEventHandler value3 = Worker_ProgressChanged;
		if (_worker != null)
		{
			_worker.DoWork -= value2;
			_worker.ProgressChanged -= value3;
		}
		_worker = value;
		if (_worker != null)
		{
			_worker.DoWork += value2;
			_worker.ProgressChanged += value3;
		}
	}

	/// <summary>
	/// Hooks Load, which starts the worker and the first search; the sort starts on the code column
	/// ascending and the row cap at 100.
	/// </summary>
	public AccountLookupForm(LookupMode oView)
	{
		base.Load += new EventHandler(AccountLookupForm_Load);
		selectedAccount = Localization.StringTable.GetText4();
		pendingQueries = new System.Collections.Generic.List<App.Controls.SchemaNode>();
		queryResults = new System.Collections.Generic.List<DataTable>();
		displayTables = new System.Collections.Generic.List<DataTable>();
		rowLimit = 100;
		isActive = true;
		sortColumn = 0;
		sortAscending = true;
		InitializeComponent();
		lookupMode = oView;
	}

	private void StoreSelectedAccount()
	{
		// Reads the cell in the column named by SelectedAccountColumn from the current row; both
		// callers first check that the grid has rows.
		selectedAccount = GetAccountList().CurrentRow.Cells[Localization.StringTable.SelectedAccountColumn()].Value.ToString();
	}

	/// <summary>
	/// Polls until cancellation is requested. It always takes the newest queued query, so searches
	/// queued before a newer one are never run if the worker has not reached them yet. The store
	/// call runs outside the lock so StartSearch can queue more meanwhile. The search index travels
	/// in the progress percentage and any exception in UserState.
	/// </summary>
	private void Worker_DoWork(object sender, DoWorkEventArgs e)
	{
		while (!((BackgroundWorker)sender).CancellationPending)
		{
			if (pendingQueries.Count != 0)
			{
				int count;
				App.Controls.SchemaNode query;
				lock (pendingQueries)
				{
					count = pendingQueries.Count - 1;
					query = pendingQueries[count];
				}
				// A null query means the newest search has already run, and the loop keeps polling
				// until another is queued.
				if (!(query == null))
				{
					DataTable table = null;
					Exception error = null;
					try
					{
						table = global::Branches.StartupChecks.ActiveStore.QueryTable(query);
					}
					catch (Exception ex)
					{
						// A failed query still stores a null table and clears its slot, so it is
						// not retried; the exception goes out with the report.
						error = ex;
					}
					// The slot in queryResults must already exist at this index; StartSearch adds
					// it before the query for this reason. Clearing the query slot marks the
					// search as done, so the loop does not fetch it again.
					lock (pendingQueries)
					{
						queryResults[count] = table;
						pendingQueries[count] = null;
					}
					((BackgroundWorker)sender).ReportProgress(count, error);
				}
			}
		}
	}

	/// <summary>
	/// Runs on the UI thread, since the worker was started from Load. Errors are shown unless
	/// cancellation is pending. A result is shown only if its index is still the last queued one:
	/// if search 4 finishes after the user queued search 5, it is dropped and the grid waits for 5.
	/// </summary>
	private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		int progressPercentage = e.ProgressPercentage;
		if (e.UserState is Exception)
		{
			if (!((BackgroundWorker)sender).CancellationPending)
			{
				MessageBox.Show(this, ((Exception)e.UserState).Message);
			}
			return;
		}
		if (!((BackgroundWorker)sender).CancellationPending && progressPercentage == pendingQueries.Count - 1)
		{
			ShowResults(progressPercentage);
		}
	}

	private void ButtonCancel_Click(object sender, EventArgs e)
	{
		// Stops the worker loop before closing; the designer also gives this button
		// DialogResult.Cancel.
		GetWorker().CancelAsync();
		base.DialogResult = DialogResult.Cancel;
	}

	/// <summary>
	/// Raises the cap and re-queries from the start rather than paging, so 100 becomes 200, then
	/// 400; the guard stops further doubling past a fixed size.
	/// </summary>
	private void ButtonMoreData_Click(object sender, EventArgs e)
	{
		if (rowLimit <= 1073741824)
		{
			rowLimit *= 2;
			StartSearch();
		}
	}

	private void ButtonOk_Click(object sender, EventArgs e)
	{
		// Requires at least one row and a current row; then it stops the worker, saves the code
		// and closes with OK.
		if (GetAccountList().Rows.Count != 0 && GetAccountList().CurrentCell.RowIndex >= 0)
		{
			GetWorker().CancelAsync();
			StoreSelectedAccount();
			base.DialogResult = DialogResult.OK;
		}
	}

	/// <summary>
	/// Builds the empty three-column string table the grid binds to, with column names taken from
	/// the lower-cased captions and every cell defaulting to the GetText4 value. Each shown result
	/// gets a new table.
	/// </summary>
	private DataTable CreateResultTable()
	{
		DataTable dataTable = new DataTable();
		DataColumn dataColumn = new DataColumn();
		dataColumn.Caption = Localization.StringTable.CodeCaption();
		dataColumn.ColumnName = dataColumn.Caption.ToLower();
		dataColumn.DataType = typeof(string);
		dataColumn.DefaultValue = Localization.StringTable.GetText4();
		dataTable.Columns.Add(dataColumn);
		dataColumn = new DataColumn();
		dataColumn.Caption = Localization.StringTable.NameCaption();
		dataColumn.ColumnName = dataColumn.Caption.ToLower();
		dataColumn.DataType = typeof(string);
		dataColumn.DefaultValue = Localization.StringTable.GetText4();
		dataTable.Columns.Add(dataColumn);
		dataColumn = new DataColumn();
		dataColumn.Caption = Localization.StringTable.CNameCaption();
		dataColumn.ColumnName = dataColumn.Caption.ToLower();
		dataColumn.DataType = typeof(string);
		dataColumn.DefaultValue = Localization.StringTable.GetText4();
		dataTable.Columns.Add(dataColumn);
		dataTable.CaseSensitive = true;
		return dataTable;
	}

	/// <summary>
	/// Clicking the sorted column flips its direction, and clicking another column sorts that one
	/// ascending. With code ascending, a click on code gives code descending, and a later click on
	/// name gives name ascending. The header marker is updated and the search rerun, because
	/// ordering is done by the query, not by the grid.
	/// </summary>
	private void AccountList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
	{
		switch (e.ColumnIndex)
		{
		case 0:
			if (sortColumn != 0)
			{
				sortColumn = 0;
				sortAscending = true;
			}
			else
			{
				sortAscending = !sortAscending;
			}
			GetAccountList().AppendHeaderMarker(Localization.StringTable.AcctCodeColumnName(), sortAscending);
			break;
		case 1:
			if (sortColumn != 1)
			{
				sortColumn = 1;
				sortAscending = true;
			}
			else
			{
				sortAscending = !sortAscending;
			}
			GetAccountList().AppendHeaderMarker(Localization.StringTable.AcctNameColumnName(), sortAscending);
			break;
		case 2:
			if (sortColumn != 2)
			{
				sortColumn = 2;
				sortAscending = true;
			}
			else
			{
				sortAscending = !sortAscending;
			}
			GetAccountList().AppendHeaderMarker(Localization.StringTable.AcctCNameColumnName(), sortAscending);
			break;
		}
		StartSearch();
	}

	private void AccountList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
	{
		// RowIndex is -1 on the header row, so double-clicking a header never selects.
		if (GetAccountList().Rows.Count != 0 && e.RowIndex >= 0)
		{
			GetWorker().CancelAsync();
			StoreSelectedAccount();
			base.DialogResult = DialogResult.OK;
		}
	}

	/// <summary>
	/// Load runs once, so the worker is started once; RunWorkerAsync throws if called while it is
	/// busy. With AutoGenerateColumns off, only the three designer columns show, bound by
	/// DataPropertyName to the caption names.
	/// </summary>
	private void AccountLookupForm_Load(object sender, EventArgs e)
	{
		GetAccountList().AppendHeaderMarker(Localization.StringTable.AcctCodeColumnName(), true);
		GetAccountList().AutoGenerateColumns = false;
		GetAccountList().Columns[0].DataPropertyName = Localization.StringTable.CodeCaption();
		GetAccountList().Columns[1].DataPropertyName = Localization.StringTable.NameCaption();
		GetAccountList().Columns[2].DataPropertyName = Localization.StringTable.CNameCaption();
		// When LastFileName differs from CachedString320 in a binary comparison, both left-hand
		// labels move up by ScaleEdge(3).
		if (Operators.CompareString(App.AppConfig.LastFileName, Localization.StringTable.CachedString320(), TextCompare: false) != 0)
		{
			GetWildcardALabel().Top -= App.Controls.ScaleHelper.ScaleEdge(3, App.Controls.ScaleHelper.ScaleMode.Linear);
			GetMultiWordALabel().Top -= App.Controls.ScaleHelper.ScaleEdge(3, App.Controls.ScaleHelper.ScaleMode.Linear);
		}
		GetWorker().RunWorkerAsync();
		StartSearch();
	}

	/// <summary>
	/// Fills a SchemaNode from the current keyword, lookup mode, sort and row cap. Name lists the
	/// three selected columns joined by GetText37, Alias gets the filter text, and Mapping gets the
	/// order column plus the descending keyword when needed.
	/// </summary>
	private App.Controls.SchemaNode BuildQuery()
	{
		App.Controls.SchemaNode y = new App.Controls.SchemaNode();
		string prefixClause = Localization.StringTable.GetText4();
		bool flag = default(bool);
		string defaultA = Localization.StringTable.GetText4();
		string defaultB = Localization.StringTable.GetText4();
		string defaultC = Localization.StringTable.GetText4();
		string orderByColumn;
		y.Reset();
		y.Title = global::Branches.StartupChecks.DataSource;
		y.Description = global::Branches.StartupChecks.SessionToken;
		y.Note = Localization.StringTable.CachedString866();
		y.Label = Localization.StringTable.CachedString846();
		orderByColumn = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString849());
		orderByColumn = orderByColumn + Localization.StringTable.GetText37() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AcctNameField());
		orderByColumn = orderByColumn + Localization.StringTable.GetText37() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AcctCNameField());
		y.Name = orderByColumn;
		// The base filter depends only on the mode. Start and Contains share one code condition
		// and End and Any share the other; StartAndEnd, Contains and Any add the type condition,
		// joined with AndKeyword.
		switch (lookupMode)
		{
		case LookupMode.Exact:
			prefixClause = global::Branches.StartupChecks.ActiveStore.DescendingKeyword();
			break;
		case LookupMode.Start:
			prefixClause = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AcctCodeFilterField()) + Localization.StringTable.StartsWithCondition();
			break;
		case LookupMode.End:
			prefixClause = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AcctCodeFilterField()) + Localization.StringTable.EndsWithCondition();
			break;
		case LookupMode.StartAndEnd:
			prefixClause = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString214()) + Localization.StringTable.TypeCondition();
			break;
		case LookupMode.Contains:
			prefixClause = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AcctCodeFilterField()) + Localization.StringTable.StartsWithCondition();
			prefixClause = prefixClause + global::Branches.StartupChecks.ActiveStore.AndKeyword();
			prefixClause = prefixClause + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString214()) + Localization.StringTable.TypeCondition();
			break;
		case LookupMode.Any:
			prefixClause = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AcctCodeFilterField()) + Localization.StringTable.EndsWithCondition();
			prefixClause = prefixClause + global::Branches.StartupChecks.ActiveStore.AndKeyword();
			prefixClause = prefixClause + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString214()) + Localization.StringTable.TypeCondition();
			break;
		}
		// The box text is trimmed and split on commas, and blank pieces are skipped. Each
		// remaining term yields one LIKE condition per column. Terms are ORed within each column's
		// list, the three lists are ORed together inside LoadString443 and LoadString444, and the
		// group is ANDed onto the base filter. For "AB, ,CD" the blank middle piece drops out and
		// each list holds two conditions.
		if (GetSearchKeyWordBox().Text.Trim().Length != 0)
		{
			string[] array = GetSearchKeyWordBox().Text.Trim().Split(',');
			int num = array.Length - 1;
			for (int i = 0; i <= num; i++)
			{
				if (array[i].Trim().Length == 0)
				{
					continue;
				}
				// flag turns true after the first kept term, so OR goes only between terms.
				if (flag)
				{
					defaultA = defaultA + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.OrKeyword();
					defaultB = defaultB + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.OrKeyword();
					defaultC = defaultC + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.OrKeyword();
				}
				// The term is wrapped in CachedString280 on both sides and escaped by the store,
				// and then every CachedString280 in the result becomes the store's wildcard.
				defaultA = defaultA + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString849()) + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.LikeKeyword() + Localization.StringTable.LikeSeparator() + global::Branches.StartupChecks.ActiveStore.EscapeValue(Localization.StringTable.CachedString280() + array[i].Trim() + Localization.StringTable.CachedString280(), true).Replace(Localization.StringTable.CachedString280(), global::Branches.StartupChecks.ActiveStore.Wildcard()) + Localization.StringTable.CachedString216();
				defaultB = defaultB + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AcctNameField()) + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.LikeKeyword() + Localization.StringTable.LikeSeparator() + global::Branches.StartupChecks.ActiveStore.EscapeValue(Localization.StringTable.CachedString280() + array[i].Trim() + Localization.StringTable.CachedString280(), true).Replace(Localization.StringTable.CachedString280(), global::Branches.StartupChecks.ActiveStore.Wildcard()) + Localization.StringTable.CachedString216();
				defaultC = defaultC + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AcctCNameField()) + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.LikeKeyword() + Localization.StringTable.LikeSeparator() + global::Branches.StartupChecks.ActiveStore.EscapeValue(Localization.StringTable.CachedString280() + array[i].Trim() + Localization.StringTable.CachedString280(), true).Replace(Localization.StringTable.CachedString280(), global::Branches.StartupChecks.ActiveStore.Wildcard()) + Localization.StringTable.CachedString216();
				flag = true;
			}
			// If every piece was blank, flag stays false and no keyword clause is added.
			if (flag)
			{
				prefixClause = prefixClause + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.AndKeyword();
				prefixClause = prefixClause + Localization.StringTable.LoadString443();
				prefixClause = prefixClause + Localization.StringTable.CachedString217() + defaultA;
				prefixClause = prefixClause + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.OrKeyword();
				prefixClause = prefixClause + Localization.StringTable.CachedString217() + defaultB;
				prefixClause = prefixClause + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.OrKeyword();
				prefixClause = prefixClause + Localization.StringTable.CachedString217() + defaultC;
				prefixClause = prefixClause + Localization.StringTable.LoadString444();
			}
		}
		y.Alias = prefixClause;
		if (sortAscending)
		{
			switch (sortColumn)
			{
			case 0:
				y.Mapping = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString849());
				break;
			case 1:
				y.Mapping = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AcctNameField());
				break;
			case 2:
				y.Mapping = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AcctCNameField());
				break;
			}
		}
		else
		{
			switch (sortColumn)
			{
			case 0:
				y.Mapping = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString849()) + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.DescendingKeyword();
				break;
			case 1:
				y.Mapping = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AcctNameField()) + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.DescendingKeyword();
				break;
			case 2:
				y.Mapping = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.AcctCNameField()) + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.DescendingKeyword();
				break;
			}
		}
		y.Width = 0;
		// Set one above rowLimit, which is 101 with the default; ShowResults shows at most
		// rowLimit rows and arms the more-data button only when the result holds more than
		// rowLimit.
		y.Precision = rowLimit + 1;
		y.Destination = Localization.StringTable.LookupDestination();
		return y;
	}

	/// <summary>
	/// Unbinds the grid first, rebuilds this search's display table and copies up to rowLimit rows
	/// as strings. For 150 rows and a cap of 100, num is 99, so rows 0 to 99 are copied and
	/// more-data is armed. For 0 rows nothing is copied and OK is disarmed.
	/// </summary>
	private void ShowResults(int index)
	{
		GetAccountList().DataSource = null;
		displayTables[index] = CreateResultTable();
		int num = Math.Min(queryResults[index].Rows.Count, rowLimit) - 1;
		for (int i = 0; i <= num; i++)
		{
			DataRow dataRow = displayTables[index].NewRow();
			dataRow[Localization.StringTable.CodeCaption()] = queryResults[index].Rows[i][Localization.StringTable.CachedString849()].ToString();
			dataRow[Localization.StringTable.NameCaption()] = queryResults[index].Rows[i][Localization.StringTable.AcctNameField()].ToString();
			dataRow[Localization.StringTable.CNameCaption()] = queryResults[index].Rows[i][Localization.StringTable.AcctCNameField()].ToString();
			displayTables[index].Rows.Add(dataRow);
		}
		GetAccountList().DataSource = displayTables[index];
		if (queryResults[index].Rows.Count > rowLimit)
		{
			GetMoreDataButton().Armed = true;
		}
		else
		{
			GetMoreDataButton().Armed = false;
		}
		if (queryResults[index].Rows.Count != 0)
		{
			GetButtonOk().Armed = true;
		}
		else
		{
			GetButtonOk().Armed = false;
		}
	}

	/// <summary>
	/// Read by the caller after the dialog closes; only the OK and double-click paths change it.
	/// </summary>
	public string GetSelectedAccount()
	{
		return selectedAccount;
	}

	private void StartSearch()
	{
		App.Controls.SchemaNode query = BuildQuery();
		// All three lists grow together under one lock, so a query is never visible to the worker
		// without its two result slots.
		lock (pendingQueries)
		{
			queryResults.Add(null);
			displayTables.Add(null);
			pendingQueries.Add(query);
		}
		// Returns focus to the keyword box after a header click or button press.
		GetSearchKeyWordBox().Focus();
	}

	private void SearchKeyWord_TextChanged(object sender, EventArgs e)
	{
		// Each keystroke resets the cap to 100 and queues a new search; only the newest one is run
		// and shown.
		rowLimit = 100;
		StartSearch();
	}
}
