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
				if (AutoNoMenu.Checked)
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
			query.Name = StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1034());
			string text = StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1032()) + StringTable.CachedString215() + StartupChecks.ActiveStore.Format(StringTable.CachedString1031()) + StringTable.CachedString216();
			text = text + StringTable.CachedString217() + StartupChecks.ActiveStore.Compose();
			text = text + StringTable.CachedString217() + StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1033()) + StringTable.CachedString215() + StartupChecks.ActiveStore.Format(prefix + StringTable.AutoNoSettingSuffix()) + StringTable.CachedString216();
			query.Alias = text;
			backupPath = StartupChecks.ActiveStore.Compose(query);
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
			query.Name = StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848());
			string where = StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.Format(HideFileMenu().Text) + StringTable.CachedString216();
			where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.Compose();
			if (Operators.CompareString(backupPath, StringTable.AutoNoModeThreeDigit(), TextCompare: false) == 0)
			{
				where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString857() + StartupChecks.ActiveStore.Format(ZoneField.get_IsoDate().Substring(2, 4)) + StringTable.CachedString216();
				where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.Compose();
				where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString859() + StartupChecks.ActiveStore.Format(ZoneField.get_IsoDate().Substring(2, 4) + StringTable.ThreeDigitWildcard()) + StringTable.CachedString216();
				serialStart = 4;
				serialLength = 3;
			}
			else if (Operators.CompareString(backupPath, StringTable.AutoNoModeFourDigit(), TextCompare: false) == 0)
			{
				where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString857() + StartupChecks.ActiveStore.Format(ZoneField.get_IsoDate().Substring(2, 4)) + StringTable.CachedString216();
				where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.Compose();
				where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString859() + StartupChecks.ActiveStore.Format(ZoneField.get_IsoDate().Substring(2, 4) + StringTable.FourDigitWildcard()) + StringTable.CachedString216();
				serialStart = 4;
				serialLength = 4;
			}
			query.Alias = where;
			query.Mapping = StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString217() + StartupChecks.ActiveStore.Convert();
			DataTable voucherRows = StartupChecks.ActiveStore.Describe(query);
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
					voucherNo = ZoneField.get_IsoDate().Substring(2, 4) + padded.ToString().Substring(1, 3);
				}
				else if (Operators.CompareString(backupPath, StringTable.AutoNoModeFourDigit(), TextCompare: false) == 0)
				{
					int padded = checked(10000 + serial);
					voucherNo = ZoneField.get_IsoDate().Substring(2, 4) + padded.ToString().Substring(1, 4);
				}
				headerTable.Rows[0][StringTable.CachedString848()] = voucherNo;
				StartupChecks.ActiveStore.Process(ImportBase.Slot.Slot7);
				StartupChecks.ActiveStore.Process(StringTable.VoucherLockName(), ImportBase.Slot.Slot7, 0);
				StartupChecks.ActiveStore.Process(StringTable.VoucherNoParameter(), ImportBase.Slot.Slot1, 10, StringTable.GetText4());
				StartupChecks.ActiveStore.Emit(StartupChecks.ActiveStore.Build(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), headerTable)[0]);
				query.Reset();
				query.Title = StartupChecks.DataSource;
				query.Description = StartupChecks.SessionToken;
				query.Note = StringTable.VoucherHeaderTableName();
				query.Name = StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString305()) + StringTable.GetText37() + StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.UserColumn());
				query.Alias = StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.Format(HideFileMenu().Text) + StringTable.CachedString216() + StringTable.CachedString217() + StartupChecks.ActiveStore.Compose() + StringTable.CachedString217() + StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.Format(voucherNo) + StringTable.CachedString216();
				query.Mapping = StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString305());
				query.Width = 0;
				query.Precision = 1;
				query.Pattern = StringTable.IdentityFormat();
				StartupChecks.ActiveStore.Emit(StartupChecks.ActiveStore.Dispatch(query));
				StartupChecks.ActiveStore.Describe(StringTable.LockStatementPrefix() + StartupChecks.ActiveStore.Format(userName) + StringTable.CachedString216());
				StartupChecks.ActiveStore.Dispatch(StringTable.VoucherLockName());
				StartupChecks.ActiveStore.Gather();
				string lookup = StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.Format(HideFileMenu().Text) + StringTable.CachedString216();
				lookup = lookup + StringTable.CachedString217() + StartupChecks.ActiveStore.Compose();
				lookup = lookup + StringTable.CachedString217() + StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.Format(voucherNo) + StringTable.CachedString216();
				lookup = lookup + StringTable.CachedString217() + StartupChecks.ActiveStore.Compose();
				lookup = lookup + StringTable.CachedString217() + StartupChecks.ActiveStore.Fetch(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), StringTable.UserColumn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.Format(userName) + StringTable.CachedString216();
				StartupChecks.ActiveStore.Extract(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.VoucherHeaderTableName(), lookup);
				StartupChecks.ActiveStore.Dispatch(StringTable.CachedString272());
				StartupChecks.ActiveStore.Hold();
				recordId = Conversions.ToULong(StartupChecks.ActiveStore.Extract(StartupChecks.DataSource));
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
			HideAlternateMenu().Text = voucherNo;
		}

		private LocalizedMenuItem ChangeVoucherNoMenu
		{
			get
			{
				return changeVoucherNoMenu;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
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
		}

		private SpacedSeparator ActionSeparator
		{
			get
			{
				return actionSeparator;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				actionSeparator = value;
			}
		}

		private LocalizedMenuItem AutoNoMenu
		{
			get
			{
				return autoNoMenu;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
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
		}

		private LocalizedMenuItem PrintVoucherMenu
		{
			get
			{
				return printVoucherItem;
			}
		}
	}
}
