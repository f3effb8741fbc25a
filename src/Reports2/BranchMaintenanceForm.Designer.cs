namespace Reports2
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class BranchMaintenanceForm : global::App.Controls.FileDropControl
	{
        private global::App.Controls.LocalizedMenuItem changeVoucherNoItem;
        private global::App.Controls.SpacedSeparator actionSeparator01;
        private global::App.Controls.LocalizedMenuItem autoNoItem;
        private global::App.Controls.SpacedSeparator actionSeparator02;
        private global::App.Controls.LocalizedMenuItem copyVoucherItem;
        private global::App.Controls.LocalizedMenuItem pasteVoucherItem;
        private global::App.Controls.LocalizedMenuItem printVoucherItem;
        private global::App.Controls.LocalizedMenuItem printVoucherListItem;
        private global::System.ComponentModel.IContainer components;
        private global::App.Controls.ScalingButton saveButton;
        private global::App.Controls.ScaledLabel voucherTypeLabel;
        private global::App.Controls.ScalingButton nextButton;
        private global::App.Controls.ScalingButton previousButton;
        private global::App.Controls.ScalingButton editButton;
        private global::App.Controls.ScalingButton deleteButton;
        private global::App.Controls.ScalingButton newButton;
        private global::App.Controls.OverwriteTextBox voucherTypeBox;
        private global::App.Controls.OverwriteTextBox voucherNoBox;
        private global::App.Controls.ScaledLabel voucherNoLabel;
        private global::App.Controls.ScaledLabel tranDateLabel;
        private global::Reports2.LedgerGrid historyGrid;
        private global::App.Controls.OverwriteTextBox acctNameBox;
        private global::App.Controls.ScaledLabel acctNameLabel;
        private global::App.Controls.OverwriteTextBox acctCodeBox;
        private global::App.Controls.ScaledLabel acctCodeLabel;
        private global::App.Controls.OverwriteTextBox exchangeInfoBox;
        private global::App.Controls.ScaledLabel exchangeInfoLabel;
        private global::App.Controls.OverwriteTextBox particularBox;
        private global::App.Controls.ScaledLabel particularLabel;
        private global::App.Controls.ScaledLabel totalCreditLabel;
        private global::App.Controls.ScaledLabel totalDebitLabel;
        private global::App.Controls.ScaledLabel differenceLabel;
        private global::App.Controls.OverwriteTextBox lastUpdateBox;
        private global::App.Controls.ScaledLabel lastUpdateLabel;
        private global::App.Controls.OverwriteTextBox lastUserBox;
        private global::App.Controls.ScaledLabel lastUserLabel;
        private global::App.Controls.OverwriteTextBox confirmAtBox;
        private global::App.Controls.ScaledLabel confirmAtLabel;
        private global::App.Controls.OverwriteTextBox confirmByBox;
        private global::App.Controls.ScaledLabel confirmByLabel;
		private global::App.Controls.ScalingButton searchVoucherNoButton;
		private global::App.Controls.NumericTextBox totalDebitBox;
		private global::App.Controls.NumericTextBox totalCreditBox;
		private global::App.Controls.NumericTextBox differenceBox;
		private global::App.Controls.OverwriteTextBox costDescriptionBox;
		private global::App.Controls.ScaledLabel costDescriptionLabel;
		private global::App.Controls.OverwriteTextBox costCenterBox;
		private global::App.Controls.ScaledLabel costCenterLabel;
		private global::App.Controls.OverwriteTextBox chequeBox;
		private global::App.Controls.ScaledLabel chequeLabel;
		private global::App.Controls.ScalingButton searchAcctCodeButton;
		private global::App.Controls.ScalingButton searchCostCenterButton;
		private global::App.Controls.ScalingButton searchParticularButton;
		private global::App.Controls.DateTextBox tranDateBox;
		private global::App.StyledTextColumn2 acctCodeColumn;
		private global::App.StyledTextColumn2 costCenterColumn;
		private global::App.StyledTextColumn2 chequeColumn;
		private global::App.StyledTextColumn2 particularColumn;
		private global::App.ThemedComboBoxColumn currencyColumn;
		private global::App.NumericTextColumn fAmountColumn;
		private global::App.NumericTextColumn lDebitColumn;
		private global::App.NumericTextColumn lCreditColumn;
		private global::App.Controls.ScalingButton SearchButton;
		private global::App.Controls.OverwriteTextBox BranchNameBox;
		private global::App.Controls.ScaledLabel BranchNameLabel;
		private global::App.Controls.OverwriteTextBox BranchCodeBox;
		private global::App.Controls.ScaledLabel BranchCodeLabel;
		private global::App.Controls.OverwriteTextBox CreateAtBox;
		private global::App.Controls.ScaledLabel CreateAtLabel;
		private global::App.Controls.OverwriteTextBox CreateByBox;
		private global::App.Controls.ScaledLabel CreateByLabel;
		internal const string AcctNameField = "AcctName";
		internal const string IsBalanceSheetField = "IsBalanceSheet";
		internal const string IsBankField = "IsBank";
		internal const string CostDescriptionField = "CostDescription";
		internal const string CurrencyColumn = "Currency";
		internal const string MultiCurrencyField = "MultiCurrency";
		internal const string ExchangeInfoField = "ExchangeInfo";
		internal const string ARAPTypeField = "ARAPType";
		internal const string LinkTypeField = "LinkType";
		internal const string AcctCodeField = "AcctCode";
		internal const string CurrencyKey = "Currency";
		internal const string ExchRateField = "ExchRate";
		internal const string InvoiceTypeField = "InvoiceType";
		internal const string InvoiceNoField = "InvoiceNo";
		internal const string TranDateField = "TranDate";
		internal const string DueDateField = "DueDate";
		internal const string FAmountField = "FAmount";
		internal const string LAmountField = "LAmount";
		internal const string OSFAmountField = "OSFAmount";
		internal const string OSLAmountField = "OSLAmount";
        internal global::System.Data.DataTable HeaderTable;
        internal System.Data.DataTable DetailTable;
        internal System.Data.DataTable SummaryTable;
        internal System.Data.DataTable BranchHistoryTable;
        internal System.Data.DataView BranchView;
        internal System.Data.DataTable BranchDetailTable;
        internal System.Data.DataView BranchDetailView;
        internal System.Data.DataView BranchHistoryView;
        private string originalValue;
        private bool isAdding;
        private bool isEditing;
        private string currentKey;
        private global::App.Controls.CustomTabPage accessGuard;
        private decimal currentAmount;
        private decimal creditTotal;
        private string pendingText;

		public bool CanSubmit()
		{
		    if (this.originalValue.Length == 0) {return false;}
		    if (!this.AutoNoItem.Checked) {return false;}
		    if (global::Branches.StartupChecks.IsSessionValid) {return this.IsReady();}
		    return true;
		}
		
		public bool IsReady()
		{
            var flag = true;
		    return flag;
		}
		
		public void RefreshSummary()
		{
            global::App.Controls.SchemaNode optionPrinting = new global::App.Controls.SchemaNode();

            optionPrinting.Reset();
            optionPrinting.Title = global::Branches.StartupChecks.DataSource;
            optionPrinting.Description = global::Branches.StartupChecks.Scope;
            optionPrinting.Note = global::Localization.StringTable.CachedString1031();
            optionPrinting.Name = global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, global::Localization.StringTable.CachedString1031(), global::Localization.StringTable.CachedString1034());
           
            string bodyText = "";
            bodyText =  global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, global::Localization.StringTable.CachedString1031(), global::Localization.StringTable.CachedString1032()) + global::Localization.StringTable.CachedString215();
            bodyText += global::Branches.StartupChecks.ActiveStore.EscapeValue(global::Localization.StringTable.CachedString1031()) + global::Localization.StringTable.CachedString216();
            bodyText += global::Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.AndKeyword();
            bodyText += global::Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, global::Localization.StringTable.CachedString1031(), global::Localization.StringTable.CachedString1033()) + global::Localization.StringTable.CachedString215();
            bodyText += global::Branches.StartupChecks.ActiveStore.EscapeValue(global::Localization.StringTable.aPd()) + global::Localization.StringTable.CachedString216();
            optionPrinting.Alias = bodyText;

            this.originalValue = global::Branches.StartupChecks.ActiveStore.ScalarText(optionPrinting);
		}
    }
}
