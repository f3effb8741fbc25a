using App;
using App.Controls;
using Localization;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Branches
{
	[DesignerGenerated]
	public partial class InvoiceEditForm : FileDropControl
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("ToolStripMenuItem_Action_ChangeVoucherNo")]
		private LocalizedMenuItem changeVoucherNoMenu;

		[AccessedThroughProperty("ToolStripMenuItem_Action_AutoNo")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private LocalizedMenuItem autoNoMenu;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("ToolStripSeparator_Action01")]
		private SpacedSeparator actionSeparator;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("ToolStripMenuItem_Print_Voucher")]
		private LocalizedMenuItem printVoucherItem;

		[AccessedThroughProperty("ToolStripMenuItem_Print_TransactionList")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private LocalizedMenuItem printTransactionListItem;

		private IContainer components;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Button_Save")]
		private ScalingButton saveButton;

		[AccessedThroughProperty("Label_VoucherType")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel voucherTypeLabel;

		[AccessedThroughProperty("Button_Next")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton nextButton;

		[AccessedThroughProperty("Button_Previous")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton previousButton;

		[AccessedThroughProperty("Button_Edit")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton editButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Button_Delete")]
		private ScalingButton deleteButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Button_New")]
		private ScalingButton newButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_VoucherType")]
		private OverwriteTextBox voucherTypeTextBox;

		[AccessedThroughProperty("TextBox_VoucherNo")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OverwriteTextBox voucherNoTextBox;

		[AccessedThroughProperty("Label_VoucherNo")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel voucherNoLabel;

		[AccessedThroughProperty("Label_TranDate")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel tranDateLabel;

		[AccessedThroughProperty("DataGridView_AInvDetailList")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private FilterGrid invDetailGrid;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_AcctName")]
		private OverwriteTextBox acctNameTextBox;

		[AccessedThroughProperty("Label_AcctName")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel acctNameLabel;

		[AccessedThroughProperty("TextBox_AcctCode")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OverwriteTextBox acctCodeTextBox;

		[AccessedThroughProperty("Label_AcctCode")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel acctCodeLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_Particular")]
		private OverwriteTextBox particularTextBox;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_Particular")]
		private ScaledLabel particularLabel;

		[AccessedThroughProperty("Label_TotalAmount")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel totalAmountLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_LastUpdate")]
		private OverwriteTextBox lastUpdateTextBox;

		[AccessedThroughProperty("Label_LastUpdate")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel lastUpdateLabel;

		[AccessedThroughProperty("TextBox_LastUser")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OverwriteTextBox lastUserTextBox;

		[AccessedThroughProperty("Label_LastUser")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel lastUserLabel;

		[AccessedThroughProperty("TextBox_ConfirmAt")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OverwriteTextBox confirmAtTextBox;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_ConfirmAt")]
		private ScaledLabel confirmAtLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_ConfirmBy")]
		private OverwriteTextBox confirmByTextBox;

		[AccessedThroughProperty("Label_ConfirmBy")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel confirmByLabel;

		[AccessedThroughProperty("Button_SearchVoucherNo")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton searchVoucherNoButton;

		[AccessedThroughProperty("NumericBox_TotalAmount")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private NumericTextBox totalAmountNumericBox;

		[AccessedThroughProperty("TextBox_CostDescription")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OverwriteTextBox costDescriptionTextBox;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_CostDescription")]
		private ScaledLabel costDescriptionLabel;

		private const string costDescriptionKey = "CostDescription";

		private const string isBalanceSheetKey = "IsBalanceSheet";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_CostCenter")]
		private OverwriteTextBox costCenterTextBox;

		[AccessedThroughProperty("Label_CostCenter")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel costCenterLabel;

		[AccessedThroughProperty("Button_SearchAcctCode")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton searchAcctCodeButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Button_SearchCostCenter")]
		private ScalingButton searchCostCenterButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Button_SearchParticular")]
		private ScalingButton searchParticularButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("DateBox_Trandate")]
		private DateTextBox tranDateBox;

		[AccessedThroughProperty("Button_SearchCustCode")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton searchCustCodeButton;

		[AccessedThroughProperty("TextBox_CustName")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OverwriteTextBox custNameTextBox;

		[AccessedThroughProperty("Label_CustName")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel custNameLabel;

		[AccessedThroughProperty("TextBox_CustCode")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OverwriteTextBox custCodeTextBox;

		private const string multiCurrencyKey = "MultiCurrency";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_CustCode")]
		private ScaledLabel custCodeLabel;

		[AccessedThroughProperty("Column_AcctCode")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private StyledTextColumn2 acctCodeColumn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Column_AcctName")]
		private StyledTextColumn2 acctNameColumn;

		[AccessedThroughProperty("Column_CostCenter")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private StyledTextColumn2 costCenterColumn;

		private const string acctNameKey = "AcctName";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Column_Particular")]
		private StyledTextColumn2 particularColumn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Column_FAmount")]
		private NumericTextColumn fAmountColumn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_InvoiceNo")]
		private OverwriteTextBox invoiceNoTextBox;

		[AccessedThroughProperty("Label_InvoiceNo")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel invoiceNoLabel;

		[AccessedThroughProperty("DateBox_DueDate")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTextBox dueDateBox;

		[AccessedThroughProperty("Label_DueDate")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel dueDateLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("ComboBox_Currency")]
		private StyledComboBox currencyBox;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_Currency")]
		private ScaledLabel currencyLabel;

		private const string currencyKey = "Currency";

		private DataTable headerTable;

		private DataTable acctDetailTable;

		internal DataTable lineTable;

		private DataTable custTable;

		private DataTable summaryTable;

		private DataTable historyTable;

		private bool categoryEnabled;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("NumericBox_ExchRate")]
		private NumericTextBox exchRateBox;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_ExchRate")]
		private ScaledLabel exchRateLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Button_SearchStaffCode")]
		private ScalingButton searchStaffButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_InChargeName")]
		private OverwriteTextBox inChargeNameBox;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_InChargeName")]
		private ScaledLabel inChargeNameLabel;

		[AccessedThroughProperty("TextBox_InCharge")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OverwriteTextBox inChargeBox;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_InCharge")]
		private ScaledLabel inChargeLabel;

		private string currencyName;

		private bool currencyEnabled;

		private decimal exchangeRate;

		private string formMode;

		private string companyName;

		private string currencyCode;

		private string backupPath;

		private bool headerDirty;

		private bool isEditing;

		private string acctCodeValue;

		private string currencyCodeLabel;

		private string lookupKey;

		private CustomTabPage commandStates;

		private AccountSearchForm.SearchMode dbConnection;

		private bool allowEmptyLines;

		private string costCenterValue;

		private bool isDirty;

		private string currentCode;

		private decimal runningTotal;

		public bool CanAutoNumber()
		{
			if (backupPath.Length != 0)
			{
				if (AutoNoMenu().Checked)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		public void WriteFileFilter(string prefix)
		{
			SchemaNode query = new SchemaNode();
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.Scope;
			query.Note = StringTable.CachedString1031();
			query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1034());
			string text = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1032()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString1031()) + StringTable.CachedString216();
			text = text + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			text = text + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1033()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(prefix + StringTable.AutoNoSettingSuffix()) + StringTable.CachedString216();
			query.Alias = text;
			backupPath = StartupChecks.ActiveStore.ScalarText(query);
		}

		public void SaveVoucher(string userName)
		{
			SchemaNode query = new SchemaNode();
			int serialStart = 0;
			int serialLength = 0;
			int serial = 0;
			string voucherNo = StringTable.GetText4();
			ulong recordId = 0uL;
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.SessionToken;
			query.Note = StringTable.VoucherHeaderTableName();
			query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848());
			string where = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text) + StringTable.CachedString216();
			where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			if (Operators.CompareString(backupPath, StringTable.AutoNoModeThreeDigit(), TextCompare: false) == 0)
			{
				where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(TranDateBox().IsoDate.Substring(2, 4)) + StringTable.CachedString216();
				where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(TranDateBox().IsoDate.Substring(2, 4) + StringTable.ThreeDigitWildcard()) + StringTable.CachedString216();
				serialStart = 4;
				serialLength = 3;
			}
			else if (Operators.CompareString(backupPath, StringTable.AutoNoModeFourDigit(), TextCompare: false) == 0)
			{
				where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(TranDateBox().IsoDate.Substring(2, 4)) + StringTable.CachedString216();
				where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(TranDateBox().IsoDate.Substring(2, 4) + StringTable.FourDigitWildcard()) + StringTable.CachedString216();
				serialStart = 4;
				serialLength = 4;
			}
			query.Alias = where;
			query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
			DataTable voucherRows = StartupChecks.ActiveStore.QueryTable(query);
			if (voucherRows.Rows.Count == 0)
			{
				serial = 0;
			}
			else
			{
				int lastRow = voucherRows.Rows.Count - 1;
				for (int i = 0; i <= lastRow; i++)
				{
					if (voucherRows.Rows[i][StringTable.CachedString848()].ToString().Trim().Length >= checked(serialStart + serialLength) && int.TryParse(voucherRows.Rows[i][StringTable.CachedString848()].ToString().Substring(serialStart, serialLength), out serial))
					{
						break;
					}
				}
			}
			do
			{
				serial = checked(serial + 1);
				if (Operators.CompareString(backupPath, StringTable.AutoNoModeThreeDigit(), TextCompare: false) == 0)
				{
					int padded = checked(1000 + serial);
					voucherNo = TranDateBox().IsoDate.Substring(2, 4) + padded.ToString().Substring(1, 3);
				}
				else if (Operators.CompareString(backupPath, StringTable.AutoNoModeFourDigit(), TextCompare: false) == 0)
				{
					int padded = checked(10000 + serial);
					voucherNo = TranDateBox().IsoDate.Substring(2, 4) + padded.ToString().Substring(1, 4);
				}
				headerTable.Rows[0][StringTable.CachedString848()] = voucherNo;
				StartupChecks.ActiveStore.BeginBatch(ImportBase.Slot.Slot7);
				StartupChecks.ActiveStore.DeclareVariable(StringTable.VoucherLockName(), ImportBase.Slot.Slot7, 0);
				StartupChecks.ActiveStore.DeclareVariable(StringTable.VoucherNoParameter(), ImportBase.Slot.Slot1, 10, StringTable.GetText4());
				StartupChecks.ActiveStore.AddToBatch(StartupChecks.ActiveStore.InsertStatements(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), headerTable)[0]);
				query.Reset();
				query.Title = StartupChecks.DataSource;
				query.Description = StartupChecks.SessionToken;
				query.Note = StringTable.VoucherHeaderTableName();
				query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString305()) + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.UserColumn());
				query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text) + StringTable.CachedString216() + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(voucherNo) + StringTable.CachedString216();
				query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString305());
				query.Width = 0;
				query.Precision = 1;
				query.Pattern = StringTable.IdentityFormat();
				StartupChecks.ActiveStore.AddToBatch(StartupChecks.ActiveStore.SelectStatement(query));
				StartupChecks.ActiveStore.BeginIf(StringTable.LockStatementPrefix() + StartupChecks.ActiveStore.EscapeValue(userName) + StringTable.CachedString216());
				StartupChecks.ActiveStore.ReturnValue(StringTable.VoucherLockName());
				StartupChecks.ActiveStore.Else();
				string lookup = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text) + StringTable.CachedString216();
				lookup = lookup + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				lookup = lookup + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(voucherNo) + StringTable.CachedString216();
				lookup = lookup + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				lookup = lookup + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.UserColumn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(userName) + StringTable.CachedString216();
				StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), lookup);
				StartupChecks.ActiveStore.ReturnValue(StringTable.CachedString272());
				StartupChecks.ActiveStore.EndIf();
				recordId = Conversions.ToULong(StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource));
			}
			while (recordId == 0);
			headerTable.Rows[0][StringTable.CachedString305()] = recordId;
			int lastDetail = acctDetailTable.Rows.Count - 1;
			for (int i = 0; i <= lastDetail; i++)
			{
				acctDetailTable.Rows[i][StringTable.CachedString848()] = voucherNo;
			}
			int lastLine = lineTable.Rows.Count - 1;
			for (int i = 0; i <= lastLine; i++)
			{
				lineTable.Rows[i][StringTable.CachedString848()] = voucherNo;
			}
			int lastHistory = historyTable.Rows.Count - 1;
			for (int i = 0; i <= lastHistory; i++)
			{
				historyTable.Rows[i][StringTable.CachedString848()] = voucherNo;
			}
			int lastSummary = summaryTable.Rows.Count - 1;
			for (int i = 0; i <= lastSummary; i++)
			{
				summaryTable.Rows[i][StringTable.CachedString848()] = voucherNo;
			}
			VoucherNoTextBox().Text = voucherNo;
		}

		private LocalizedMenuItem ChangeVoucherNoMenu()
		{
			return changeVoucherNoMenu;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		private void ChangeVoucherNoMenu(LocalizedMenuItem value)
		{
			EventHandler eventHandler = OpenVoucherDialog;
			LocalizedMenuItem item = changeVoucherNoMenu;
			if (item != null)
			{
				item.Click -= eventHandler;
			}
			changeVoucherNoMenu = value;
			item = changeVoucherNoMenu;
			if (item != null)
			{
				item.Click += eventHandler;
			}
		}

		private SpacedSeparator ActionSeparator()
		{
			return actionSeparator;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		private void ActionSeparator(SpacedSeparator value)
		{
			actionSeparator = value;
		}

		private LocalizedMenuItem AutoNoMenu()
		{
			return autoNoMenu;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		private void AutoNoMenu(LocalizedMenuItem value)
		{
			EventHandler eventHandler = ToggleIncludeOption;
			LocalizedMenuItem item = autoNoMenu;
			if (item != null)
			{
				item.Click -= eventHandler;
			}
			autoNoMenu = value;
			item = autoNoMenu;
			if (item != null)
			{
				item.Click += eventHandler;
			}
		}

		private LocalizedMenuItem PrintVoucherMenu()
		{
			return printVoucherItem;
		}

		/// <summary>
		/// Designer layout of the voucher form. Every control is created through its setter, so its
		/// handlers are wired there; the status menu items are built later, in OnBeforeScale and
		/// OnAfterScale. The layout's caption texts are not part of the project, so labels and
		/// buttons start without text.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new Container();
			SaveButton(new ScalingButton());
			VoucherTypeLabel(new ScaledLabel());
			NextButton(new ScalingButton());
			PreviousButton(new ScalingButton());
			EditButton(new ScalingButton());
			DeleteButton(new ScalingButton());
			NewButton(new ScalingButton());
			VoucherTypeTextBox(new OverwriteTextBox());
			VoucherNoTextBox(new OverwriteTextBox());
			VoucherNoLabel(new ScaledLabel());
			TranDateLabel(new ScaledLabel());
			InvDetailGrid(new FilterGrid());
			AcctNameTextBox(new OverwriteTextBox());
			AcctNameLabel(new ScaledLabel());
			AcctCodeTextBox(new OverwriteTextBox());
			AcctCodeLabel(new ScaledLabel());
			ParticularTextBox(new OverwriteTextBox());
			ParticularLabel(new ScaledLabel());
			TotalAmountLabel(new ScaledLabel());
			LastUpdateTextBox(new OverwriteTextBox());
			LastUpdateLabel(new ScaledLabel());
			LastUserTextBox(new OverwriteTextBox());
			LastUserLabel(new ScaledLabel());
			ConfirmAtTextBox(new OverwriteTextBox());
			ConfirmAtLabel(new ScaledLabel());
			ConfirmByTextBox(new OverwriteTextBox());
			ConfirmByLabel(new ScaledLabel());
			SearchVoucherNoButton(new ScalingButton());
			TotalAmountNumericBox(new NumericTextBox());
			CostDescriptionTextBox(new OverwriteTextBox());
			CostDescriptionLabel(new ScaledLabel());
			CostCenterTextBox(new OverwriteTextBox());
			CostCenterLabel(new ScaledLabel());
			SearchAcctCodeButton(new ScalingButton());
			SearchCostCenterButton(new ScalingButton());
			SearchParticularButton(new ScalingButton());
			TranDateBox(new DateTextBox());
			SearchCustCodeButton(new ScalingButton());
			CustNameTextBox(new OverwriteTextBox());
			CustNameLabel(new ScaledLabel());
			CustCodeTextBox(new OverwriteTextBox());
			CustCodeLabel(new ScaledLabel());
			AcctCodeColumn(new StyledTextColumn2());
			AcctNameColumn(new StyledTextColumn2());
			CostCenterColumn(new StyledTextColumn2());
			ParticularColumn(new StyledTextColumn2());
			FAmountColumn(new NumericTextColumn());
			InvoiceNoTextBox(new OverwriteTextBox());
			InvoiceNoLabel(new ScaledLabel());
			DueDateBox(new DateTextBox());
			SetDueDateLabel(new ScaledLabel());
			SetCurrencyBox(new StyledComboBox());
			SetCurrencyLabel(new ScaledLabel());
			SetExchRateBox(new NumericTextBox());
			SetExchRateLabel(new ScaledLabel());
			SetSearchStaffButton(new ScalingButton());
			SetInChargeNameBox(new OverwriteTextBox());
			SetInChargeNameLabel(new ScaledLabel());
			SetInChargeBox(new OverwriteTextBox());
			SetInChargeLabel(new ScaledLabel());
			((ISupportInitialize)invDetailGrid).BeginInit();
			SuspendLayout();
			voucherTypeLabel.Location = new System.Drawing.Point(11, 11);
			voucherTypeLabel.Name = "Label_VoucherType";
			voucherTypeLabel.Size = new System.Drawing.Size(100, 22);
			voucherTypeLabel.TabIndex = 0;
			voucherTypeTextBox.Location = new System.Drawing.Point(115, 11);
			voucherTypeTextBox.Name = "TextBox_VoucherType";
			voucherTypeTextBox.Size = new System.Drawing.Size(60, 22);
			voucherTypeTextBox.TabIndex = 1;
			voucherNoLabel.Location = new System.Drawing.Point(190, 11);
			voucherNoLabel.Name = "Label_VoucherNo";
			voucherNoLabel.Size = new System.Drawing.Size(100, 22);
			voucherNoLabel.TabIndex = 2;
			voucherNoTextBox.Location = new System.Drawing.Point(294, 11);
			voucherNoTextBox.Name = "TextBox_VoucherNo";
			voucherNoTextBox.Size = new System.Drawing.Size(100, 22);
			voucherNoTextBox.TabIndex = 3;
			searchVoucherNoButton.Location = new System.Drawing.Point(398, 11);
			searchVoucherNoButton.Name = "Button_SearchVoucherNo";
			searchVoucherNoButton.Size = new System.Drawing.Size(24, 22);
			searchVoucherNoButton.TabIndex = 4;
			tranDateLabel.Location = new System.Drawing.Point(440, 11);
			tranDateLabel.Name = "Label_TranDate";
			tranDateLabel.Size = new System.Drawing.Size(100, 22);
			tranDateLabel.TabIndex = 5;
			tranDateBox.Location = new System.Drawing.Point(544, 11);
			tranDateBox.Name = "DateBox_Trandate";
			tranDateBox.Size = new System.Drawing.Size(110, 22);
			tranDateBox.TabIndex = 6;
			custCodeLabel.Location = new System.Drawing.Point(11, 37);
			custCodeLabel.Name = "Label_CustCode";
			custCodeLabel.Size = new System.Drawing.Size(100, 22);
			custCodeLabel.TabIndex = 7;
			custCodeTextBox.Location = new System.Drawing.Point(115, 37);
			custCodeTextBox.Name = "TextBox_CustCode";
			custCodeTextBox.Size = new System.Drawing.Size(120, 22);
			custCodeTextBox.TabIndex = 8;
			searchCustCodeButton.Location = new System.Drawing.Point(239, 37);
			searchCustCodeButton.Name = "Button_SearchCustCode";
			searchCustCodeButton.Size = new System.Drawing.Size(24, 22);
			searchCustCodeButton.TabIndex = 9;
			custNameLabel.Location = new System.Drawing.Point(290, 37);
			custNameLabel.Name = "Label_CustName";
			custNameLabel.Size = new System.Drawing.Size(100, 22);
			custNameLabel.TabIndex = 10;
			custNameTextBox.Location = new System.Drawing.Point(394, 37);
			custNameTextBox.Name = "TextBox_CustName";
			custNameTextBox.Size = new System.Drawing.Size(400, 22);
			custNameTextBox.TabIndex = 11;
			invoiceNoLabel.Location = new System.Drawing.Point(11, 63);
			invoiceNoLabel.Name = "Label_InvoiceNo";
			invoiceNoLabel.Size = new System.Drawing.Size(100, 22);
			invoiceNoLabel.TabIndex = 12;
			invoiceNoTextBox.Location = new System.Drawing.Point(115, 63);
			invoiceNoTextBox.Name = "TextBox_InvoiceNo";
			invoiceNoTextBox.Size = new System.Drawing.Size(148, 22);
			invoiceNoTextBox.TabIndex = 13;
			dueDateLabel.Location = new System.Drawing.Point(290, 63);
			dueDateLabel.Name = "Label_DueDate";
			dueDateLabel.Size = new System.Drawing.Size(100, 22);
			dueDateLabel.TabIndex = 14;
			dueDateBox.Location = new System.Drawing.Point(394, 63);
			dueDateBox.Name = "DateBox_DueDate";
			dueDateBox.Size = new System.Drawing.Size(110, 22);
			dueDateBox.TabIndex = 15;
			currencyLabel.Location = new System.Drawing.Point(11, 89);
			currencyLabel.Name = "Label_Currency";
			currencyLabel.Size = new System.Drawing.Size(100, 22);
			currencyLabel.TabIndex = 16;
			currencyBox.Location = new System.Drawing.Point(115, 89);
			currencyBox.Name = "ComboBox_Currency";
			currencyBox.Size = new System.Drawing.Size(80, 22);
			currencyBox.TabIndex = 17;
			exchRateLabel.Location = new System.Drawing.Point(290, 89);
			exchRateLabel.Name = "Label_ExchRate";
			exchRateLabel.Size = new System.Drawing.Size(100, 22);
			exchRateLabel.TabIndex = 18;
			exchRateBox.Location = new System.Drawing.Point(394, 89);
			exchRateBox.Name = "NumericBox_ExchRate";
			exchRateBox.Size = new System.Drawing.Size(110, 22);
			exchRateBox.TabIndex = 19;
			inChargeLabel.Location = new System.Drawing.Point(11, 115);
			inChargeLabel.Name = "Label_InCharge";
			inChargeLabel.Size = new System.Drawing.Size(100, 22);
			inChargeLabel.TabIndex = 20;
			inChargeBox.Location = new System.Drawing.Point(115, 115);
			inChargeBox.Name = "TextBox_InCharge";
			inChargeBox.Size = new System.Drawing.Size(120, 22);
			inChargeBox.TabIndex = 21;
			searchStaffButton.Location = new System.Drawing.Point(239, 115);
			searchStaffButton.Name = "Button_SearchStaffCode";
			searchStaffButton.Size = new System.Drawing.Size(24, 22);
			searchStaffButton.TabIndex = 22;
			inChargeNameLabel.Location = new System.Drawing.Point(290, 115);
			inChargeNameLabel.Name = "Label_InChargeName";
			inChargeNameLabel.Size = new System.Drawing.Size(100, 22);
			inChargeNameLabel.TabIndex = 23;
			inChargeNameBox.Location = new System.Drawing.Point(394, 115);
			inChargeNameBox.Name = "TextBox_InChargeName";
			inChargeNameBox.Size = new System.Drawing.Size(400, 22);
			inChargeNameBox.TabIndex = 24;
			invDetailGrid.Location = new System.Drawing.Point(11, 145);
			invDetailGrid.Name = "DataGridView_AInvDetailList";
			invDetailGrid.Size = new System.Drawing.Size(783, 200);
			invDetailGrid.TabIndex = 25;
			acctCodeLabel.Location = new System.Drawing.Point(11, 351);
			acctCodeLabel.Name = "Label_AcctCode";
			acctCodeLabel.Size = new System.Drawing.Size(100, 22);
			acctCodeLabel.TabIndex = 26;
			acctCodeTextBox.Location = new System.Drawing.Point(115, 351);
			acctCodeTextBox.Name = "TextBox_AcctCode";
			acctCodeTextBox.Size = new System.Drawing.Size(120, 22);
			acctCodeTextBox.TabIndex = 27;
			searchAcctCodeButton.Location = new System.Drawing.Point(239, 351);
			searchAcctCodeButton.Name = "Button_SearchAcctCode";
			searchAcctCodeButton.Size = new System.Drawing.Size(24, 22);
			searchAcctCodeButton.TabIndex = 28;
			acctNameLabel.Location = new System.Drawing.Point(290, 351);
			acctNameLabel.Name = "Label_AcctName";
			acctNameLabel.Size = new System.Drawing.Size(100, 22);
			acctNameLabel.TabIndex = 29;
			acctNameTextBox.Location = new System.Drawing.Point(394, 351);
			acctNameTextBox.Name = "TextBox_AcctName";
			acctNameTextBox.Size = new System.Drawing.Size(400, 22);
			acctNameTextBox.TabIndex = 30;
			costCenterLabel.Location = new System.Drawing.Point(11, 377);
			costCenterLabel.Name = "Label_CostCenter";
			costCenterLabel.Size = new System.Drawing.Size(100, 22);
			costCenterLabel.TabIndex = 31;
			costCenterTextBox.Location = new System.Drawing.Point(115, 377);
			costCenterTextBox.Name = "TextBox_CostCenter";
			costCenterTextBox.Size = new System.Drawing.Size(120, 22);
			costCenterTextBox.TabIndex = 32;
			searchCostCenterButton.Location = new System.Drawing.Point(239, 377);
			searchCostCenterButton.Name = "Button_SearchCostCenter";
			searchCostCenterButton.Size = new System.Drawing.Size(24, 22);
			searchCostCenterButton.TabIndex = 33;
			costDescriptionLabel.Location = new System.Drawing.Point(290, 377);
			costDescriptionLabel.Name = "Label_CostDescription";
			costDescriptionLabel.Size = new System.Drawing.Size(100, 22);
			costDescriptionLabel.TabIndex = 34;
			costDescriptionTextBox.Location = new System.Drawing.Point(394, 377);
			costDescriptionTextBox.Name = "TextBox_CostDescription";
			costDescriptionTextBox.Size = new System.Drawing.Size(400, 22);
			costDescriptionTextBox.TabIndex = 35;
			particularLabel.Location = new System.Drawing.Point(11, 403);
			particularLabel.Name = "Label_Particular";
			particularLabel.Size = new System.Drawing.Size(100, 22);
			particularLabel.TabIndex = 36;
			particularTextBox.Location = new System.Drawing.Point(115, 403);
			particularTextBox.Name = "TextBox_Particular";
			particularTextBox.Size = new System.Drawing.Size(460, 22);
			particularTextBox.TabIndex = 37;
			searchParticularButton.Location = new System.Drawing.Point(579, 403);
			searchParticularButton.Name = "Button_SearchParticular";
			searchParticularButton.Size = new System.Drawing.Size(24, 22);
			searchParticularButton.TabIndex = 38;
			totalAmountLabel.Location = new System.Drawing.Point(610, 403);
			totalAmountLabel.Name = "Label_TotalAmount";
			totalAmountLabel.Size = new System.Drawing.Size(60, 22);
			totalAmountLabel.TabIndex = 39;
			totalAmountNumericBox.Location = new System.Drawing.Point(674, 403);
			totalAmountNumericBox.Name = "NumericBox_TotalAmount";
			totalAmountNumericBox.Size = new System.Drawing.Size(120, 22);
			totalAmountNumericBox.TabIndex = 40;
			lastUpdateLabel.Location = new System.Drawing.Point(11, 429);
			lastUpdateLabel.Name = "Label_LastUpdate";
			lastUpdateLabel.Size = new System.Drawing.Size(100, 22);
			lastUpdateLabel.TabIndex = 41;
			lastUpdateTextBox.Location = new System.Drawing.Point(115, 429);
			lastUpdateTextBox.Name = "TextBox_LastUpdate";
			lastUpdateTextBox.Size = new System.Drawing.Size(160, 22);
			lastUpdateTextBox.TabIndex = 42;
			lastUserLabel.Location = new System.Drawing.Point(290, 429);
			lastUserLabel.Name = "Label_LastUser";
			lastUserLabel.Size = new System.Drawing.Size(100, 22);
			lastUserLabel.TabIndex = 43;
			lastUserTextBox.Location = new System.Drawing.Point(394, 429);
			lastUserTextBox.Name = "TextBox_LastUser";
			lastUserTextBox.Size = new System.Drawing.Size(160, 22);
			lastUserTextBox.TabIndex = 44;
			confirmAtLabel.Location = new System.Drawing.Point(11, 455);
			confirmAtLabel.Name = "Label_ConfirmAt";
			confirmAtLabel.Size = new System.Drawing.Size(100, 22);
			confirmAtLabel.TabIndex = 45;
			confirmAtTextBox.Location = new System.Drawing.Point(115, 455);
			confirmAtTextBox.Name = "TextBox_ConfirmAt";
			confirmAtTextBox.Size = new System.Drawing.Size(160, 22);
			confirmAtTextBox.TabIndex = 46;
			confirmByLabel.Location = new System.Drawing.Point(290, 455);
			confirmByLabel.Name = "Label_ConfirmBy";
			confirmByLabel.Size = new System.Drawing.Size(100, 22);
			confirmByLabel.TabIndex = 47;
			confirmByTextBox.Location = new System.Drawing.Point(394, 455);
			confirmByTextBox.Name = "TextBox_ConfirmBy";
			confirmByTextBox.Size = new System.Drawing.Size(160, 22);
			confirmByTextBox.TabIndex = 48;
			newButton.Location = new System.Drawing.Point(11, 489);
			newButton.Name = "Button_New";
			newButton.Size = new System.Drawing.Size(96, 24);
			newButton.TabIndex = 49;
			editButton.Location = new System.Drawing.Point(111, 489);
			editButton.Name = "Button_Edit";
			editButton.Size = new System.Drawing.Size(96, 24);
			editButton.TabIndex = 50;
			deleteButton.Location = new System.Drawing.Point(211, 489);
			deleteButton.Name = "Button_Delete";
			deleteButton.Size = new System.Drawing.Size(96, 24);
			deleteButton.TabIndex = 51;
			saveButton.Location = new System.Drawing.Point(311, 489);
			saveButton.Name = "Button_Save";
			saveButton.Size = new System.Drawing.Size(96, 24);
			saveButton.TabIndex = 52;
			previousButton.Location = new System.Drawing.Point(598, 489);
			previousButton.Name = "Button_Previous";
			previousButton.Size = new System.Drawing.Size(96, 24);
			previousButton.TabIndex = 53;
			nextButton.Location = new System.Drawing.Point(698, 489);
			nextButton.Name = "Button_Next";
			nextButton.Size = new System.Drawing.Size(96, 24);
			nextButton.TabIndex = 54;
			acctCodeColumn.Name = "Column_AcctCode";
			acctNameColumn.Name = "Column_AcctName";
			costCenterColumn.Name = "Column_CostCenter";
			particularColumn.Name = "Column_Particular";
			fAmountColumn.Name = "Column_FAmount";
			invDetailGrid.AllowUserToAddRows = false;
			invDetailGrid.AllowUserToDeleteRows = false;
			invDetailGrid.AutoGenerateColumns = false;
			invDetailGrid.Columns.AddRange(new DataGridViewColumn[] { acctCodeColumn, acctNameColumn, costCenterColumn, particularColumn, fAmountColumn });
			Controls.Add(voucherTypeLabel);
			Controls.Add(voucherTypeTextBox);
			Controls.Add(voucherNoLabel);
			Controls.Add(voucherNoTextBox);
			Controls.Add(searchVoucherNoButton);
			Controls.Add(tranDateLabel);
			Controls.Add(tranDateBox);
			Controls.Add(custCodeLabel);
			Controls.Add(custCodeTextBox);
			Controls.Add(searchCustCodeButton);
			Controls.Add(custNameLabel);
			Controls.Add(custNameTextBox);
			Controls.Add(invoiceNoLabel);
			Controls.Add(invoiceNoTextBox);
			Controls.Add(dueDateLabel);
			Controls.Add(dueDateBox);
			Controls.Add(currencyLabel);
			Controls.Add(currencyBox);
			Controls.Add(exchRateLabel);
			Controls.Add(exchRateBox);
			Controls.Add(inChargeLabel);
			Controls.Add(inChargeBox);
			Controls.Add(searchStaffButton);
			Controls.Add(inChargeNameLabel);
			Controls.Add(inChargeNameBox);
			Controls.Add(invDetailGrid);
			Controls.Add(acctCodeLabel);
			Controls.Add(acctCodeTextBox);
			Controls.Add(searchAcctCodeButton);
			Controls.Add(acctNameLabel);
			Controls.Add(acctNameTextBox);
			Controls.Add(costCenterLabel);
			Controls.Add(costCenterTextBox);
			Controls.Add(searchCostCenterButton);
			Controls.Add(costDescriptionLabel);
			Controls.Add(costDescriptionTextBox);
			Controls.Add(particularLabel);
			Controls.Add(particularTextBox);
			Controls.Add(searchParticularButton);
			Controls.Add(totalAmountLabel);
			Controls.Add(totalAmountNumericBox);
			Controls.Add(lastUpdateLabel);
			Controls.Add(lastUpdateTextBox);
			Controls.Add(lastUserLabel);
			Controls.Add(lastUserTextBox);
			Controls.Add(confirmAtLabel);
			Controls.Add(confirmAtTextBox);
			Controls.Add(confirmByLabel);
			Controls.Add(confirmByTextBox);
			Controls.Add(newButton);
			Controls.Add(editButton);
			Controls.Add(deleteButton);
			Controls.Add(saveButton);
			Controls.Add(previousButton);
			Controls.Add(nextButton);
			AutoScaleMode = AutoScaleMode.None;
			Name = "InvoiceEditForm";
			Size = new System.Drawing.Size(805, 524);
			((ISupportInitialize)invDetailGrid).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
