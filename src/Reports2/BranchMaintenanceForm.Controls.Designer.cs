using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;

namespace Reports2
{
	public partial class BranchMaintenanceForm : FileDropControl
	{
		internal virtual ScalingButton GetFirstButton()
		{
			return this.saveButton;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFirstButton(ScalingButton value)
		{
			EventHandler clickHandler = new EventHandler(this.OnModeChanged);
			if (this.saveButton != null)
			{
				this.saveButton.Click -= clickHandler;
			}
			this.saveButton = value;
			if (this.saveButton != null)
			{
				this.saveButton.Click += clickHandler;
			}
		}

		internal virtual ScaledLabel GetFirstLabel()
		{
			return this.voucherTypeLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFirstLabel(ScaledLabel value)
		{
			this.voucherTypeLabel = value;
		}

		internal virtual ScalingButton GetSecondButton()
		{
			return this.nextButton;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSecondButton(ScalingButton value)
		{
			EventHandler clickHandler = new EventHandler(this.OnBranchCodeLookup);
			if (this.nextButton != null)
			{
				this.nextButton.Click -= clickHandler;
			}
			this.nextButton = value;
			if (this.nextButton != null)
			{
				this.nextButton.Click += clickHandler;
			}
		}

		internal virtual ScalingButton GetThirdButton()
		{
			return this.previousButton;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetThirdButton(ScalingButton value)
		{
			EventHandler clickHandler = new EventHandler(this.OnBranchNameLookup);
			if (this.previousButton != null)
			{
				this.previousButton.Click -= clickHandler;
			}
			this.previousButton = value;
			if (this.previousButton != null)
			{
				this.previousButton.Click += clickHandler;
			}
		}

		internal virtual ScalingButton GetFourthButton()
		{
			return this.editButton;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFourthButton(ScalingButton value)
		{
			EventHandler clickHandler = new EventHandler(this.OnAddClick);
			if (this.editButton != null)
			{
				this.editButton.Click -= clickHandler;
			}
			this.editButton = value;
			if (this.editButton != null)
			{
				this.editButton.Click += clickHandler;
			}
		}

		internal virtual ScalingButton GetFifthButton()
		{
			return this.deleteButton;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFifthButton(ScalingButton value)
		{
			EventHandler clickHandler = new EventHandler(this.OnSaveClick);
			if (this.deleteButton != null)
			{
				this.deleteButton.Click -= clickHandler;
			}
			this.deleteButton = value;
			if (this.deleteButton != null)
			{
				this.deleteButton.Click += clickHandler;
			}
		}

		internal virtual ScalingButton GetSixthButton()
		{
			return this.newButton;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSixthButton(ScalingButton value)
		{
			EventHandler clickHandler = new EventHandler(this.OnEditClick);
			if (this.newButton != null)
			{
				this.newButton.Click -= clickHandler;
			}
			this.newButton = value;
			if (this.newButton != null)
			{
				this.newButton.Click += clickHandler;
			}
		}

		internal virtual OverwriteTextBox GetFirstTextBox()
		{
			return this.voucherTypeBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFirstTextBox(OverwriteTextBox value)
		{
			EventHandler enterHandler = new EventHandler(this.OnDateTextChanged);
			EventHandler textChangedHandler = new EventHandler(this.OnTitleTextChanged);
			EventHandler validatedHandler = new EventHandler(this.OnValueTextChanged);
			CancelEventHandler validatingHandler = new CancelEventHandler(this.OnDetailValidating);
			if (this.voucherTypeBox != null)
			{
				this.voucherTypeBox.Enter -= enterHandler;
				this.voucherTypeBox.TextChanged -= textChangedHandler;
				this.voucherTypeBox.Validated -= validatedHandler;
				this.voucherTypeBox.Validating -= validatingHandler;
			}
			this.voucherTypeBox = value;
			if (this.voucherTypeBox != null)
			{
				this.voucherTypeBox.Enter += enterHandler;
				this.voucherTypeBox.TextChanged += textChangedHandler;
				this.voucherTypeBox.Validated += validatedHandler;
				this.voucherTypeBox.Validating += validatingHandler;
			}
		}

		internal virtual OverwriteTextBox GetSecondTextBox()
		{
			return this.voucherNoBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSecondTextBox(OverwriteTextBox value)
		{
			EventHandler enterHandler = new EventHandler(this.OnAddClicked);
			KeyPressEventHandler keyPressHandler = new KeyPressEventHandler(this.OnKeyPressEscape);
			EventHandler textChangedHandler = new EventHandler(this.OnCodeTextChanged);
			EventHandler validatedHandler = new EventHandler(this.OnNameTextChanged);
			CancelEventHandler validatingHandler = new CancelEventHandler(this.OnFormClosing);
			if (this.voucherNoBox != null)
			{
				this.voucherNoBox.Enter -= enterHandler;
				this.voucherNoBox.KeyPress -= keyPressHandler;
				this.voucherNoBox.TextChanged -= textChangedHandler;
				this.voucherNoBox.Validated -= validatedHandler;
				this.voucherNoBox.Validating -= validatingHandler;
			}
			this.voucherNoBox = value;
			if (this.voucherNoBox != null)
			{
				this.voucherNoBox.Enter += enterHandler;
				this.voucherNoBox.KeyPress += keyPressHandler;
				this.voucherNoBox.TextChanged += textChangedHandler;
				this.voucherNoBox.Validated += validatedHandler;
				this.voucherNoBox.Validating += validatingHandler;
			}
		}

		internal virtual ScaledLabel GetSecondLabel()
		{
			return this.voucherNoLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSecondLabel(ScaledLabel value)
		{
			this.voucherNoLabel = value;
		}

		internal virtual ScaledLabel GetThirdLabel()
		{
			return this.tranDateLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetThirdLabel(ScaledLabel value)
		{
			this.tranDateLabel = value;
		}

		internal virtual LedgerGrid GetMainGrid()
		{
			return this.historyGrid;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetMainGrid(LedgerGrid value)
		{
			DragEventHandler dragDropHandler = new DragEventHandler(this.ImportWorkbook);
			DragEventHandler dragEnterHandler = new DragEventHandler(this.ValidateDragFile);
			DataGridViewCellEventHandler cellEndEditHandler = new DataGridViewCellEventHandler(this.OnGridCellChanged);
			DataGridViewCellValidatingEventHandler cellValidatingHandler = new DataGridViewCellValidatingEventHandler(this.ValidateCell);
			ExtendedDataGrid.CellFocusChangedHandler cellFocusHandler = new ExtendedDataGrid.CellFocusChangedHandler(this.RefreshRowDetails);
			if (this.historyGrid != null)
			{
				this.historyGrid.DragDrop -= dragDropHandler;
				this.historyGrid.DragEnter -= dragEnterHandler;
				this.historyGrid.CellEndEdit -= cellEndEditHandler;
				this.historyGrid.CellValidating -= cellValidatingHandler;
				this.historyGrid.RemoveCellFocusChanged(cellFocusHandler);
			}
			this.historyGrid = value;
			if (this.historyGrid != null)
			{
				this.historyGrid.DragDrop += dragDropHandler;
				this.historyGrid.DragEnter += dragEnterHandler;
				this.historyGrid.CellEndEdit += cellEndEditHandler;
				this.historyGrid.CellValidating += cellValidatingHandler;
				this.historyGrid.AddCellFocusChanged(cellFocusHandler);
			}
		}

		internal virtual OverwriteTextBox GetThirdTextBox()
		{
			return this.acctNameBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetThirdTextBox(OverwriteTextBox value)
		{
			this.acctNameBox = value;
		}

		internal virtual ScaledLabel GetFourthLabel()
		{
			return this.acctNameLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFourthLabel(ScaledLabel value)
		{
			this.acctNameLabel = value;
		}

		internal virtual OverwriteTextBox GetFourthTextBox()
		{
			return this.acctCodeBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFourthTextBox(OverwriteTextBox value)
		{
			this.acctCodeBox = value;
		}

		internal virtual ScaledLabel GetFifthLabel()
		{
			return this.acctCodeLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFifthLabel(ScaledLabel value)
		{
			this.acctCodeLabel = value;
		}

		internal virtual OverwriteTextBox GetFifthTextBox()
		{
			return this.exchangeInfoBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFifthTextBox(OverwriteTextBox value)
		{
			this.exchangeInfoBox = value;
		}

		internal virtual ScaledLabel GetSixthLabel()
		{
			return this.exchangeInfoLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSixthLabel(ScaledLabel value)
		{
			this.exchangeInfoLabel = value;
		}

		internal virtual OverwriteTextBox GetSixthTextBox()
		{
			return this.particularBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSixthTextBox(OverwriteTextBox value)
		{
			this.particularBox = value;
		}

		internal virtual ScaledLabel GetSeventhLabel()
		{
			return this.particularLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSeventhLabel(ScaledLabel value)
		{
			this.particularLabel = value;
		}

		internal virtual ScaledLabel GetEighthLabel()
		{
			return this.totalCreditLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEighthLabel(ScaledLabel value)
		{
			this.totalCreditLabel = value;
		}

		internal virtual ScaledLabel GetNinthLabel()
		{
			return this.totalDebitLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetNinthLabel(ScaledLabel value)
		{
			this.totalDebitLabel = value;
		}

		internal virtual ScaledLabel GetTenthLabel()
		{
			return this.differenceLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetTenthLabel(ScaledLabel value)
		{
			this.differenceLabel = value;
		}

		internal virtual OverwriteTextBox GetSeventhTextBox()
		{
			return this.lastUpdateBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSeventhTextBox(OverwriteTextBox value)
		{
			this.lastUpdateBox = value;
		}

		internal virtual ScaledLabel GetEleventhLabel()
		{
			return this.lastUpdateLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEleventhLabel(ScaledLabel value)
		{
			this.lastUpdateLabel = value;
		}

		internal virtual OverwriteTextBox GetEighthTextBox()
		{
			return this.lastUserBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEighthTextBox(OverwriteTextBox value)
		{
			this.lastUserBox = value;
		}

		internal virtual ScaledLabel GetTwelfthLabel()
		{
			return this.lastUserLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetTwelfthLabel(ScaledLabel value)
		{
			this.lastUserLabel = value;
		}

		internal virtual OverwriteTextBox GetNinthTextBox()
		{
			return this.confirmAtBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetNinthTextBox(OverwriteTextBox value)
		{
			this.confirmAtBox = value;
		}

		internal virtual ScaledLabel GetThirteenthLabel()
		{
			return this.confirmAtLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetThirteenthLabel(ScaledLabel value)
		{
			this.confirmAtLabel = value;
		}

		internal virtual OverwriteTextBox GetTenthTextBox()
		{
			return this.confirmByBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetTenthTextBox(OverwriteTextBox value)
		{
			this.confirmByBox = value;
		}

		internal virtual ScaledLabel GetFourteenthLabel()
		{
			return this.confirmByLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFourteenthLabel(ScaledLabel value)
		{
			this.confirmByLabel = value;
		}

		internal virtual ScalingButton GetSeventhButton()
		{
			return this.searchVoucherNoButton;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSeventhButton(ScalingButton value)
		{
			EventHandler clickHandler = new EventHandler(this.OnRefreshClicked);
			if (this.searchVoucherNoButton != null)
			{
				this.searchVoucherNoButton.Click -= clickHandler;
			}
			this.searchVoucherNoButton = value;
			if (this.searchVoucherNoButton != null)
			{
				this.searchVoucherNoButton.Click += clickHandler;
			}
		}

		internal virtual NumericTextBox GetFirstSelector()
		{
			return this.totalDebitBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFirstSelector(NumericTextBox value)
		{
			this.totalDebitBox = value;
		}

		internal virtual NumericTextBox GetSecondSelector()
		{
			return this.totalCreditBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSecondSelector(NumericTextBox value)
		{
			this.totalCreditBox = value;
		}

		internal virtual NumericTextBox GetThirdSelector()
		{
			return this.differenceBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetThirdSelector(NumericTextBox value)
		{
			this.differenceBox = value;
		}

		internal virtual OverwriteTextBox GetEleventhTextBox()
		{
			return this.costDescriptionBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEleventhTextBox(OverwriteTextBox value)
		{
			this.costDescriptionBox = value;
		}

		internal virtual ScaledLabel GetFifteenthLabel()
		{
			return this.costDescriptionLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFifteenthLabel(ScaledLabel value)
		{
			this.costDescriptionLabel = value;
		}

		internal virtual OverwriteTextBox GetTwelfthTextBox()
		{
			return this.costCenterBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetTwelfthTextBox(OverwriteTextBox value)
		{
			this.costCenterBox = value;
		}

		internal virtual ScaledLabel GetSixteenthLabel()
		{
			return this.costCenterLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSixteenthLabel(ScaledLabel value)
		{
			this.costCenterLabel = value;
		}

		internal virtual OverwriteTextBox GetThirteenthTextBox()
		{
			return this.chequeBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetThirteenthTextBox(OverwriteTextBox value)
		{
			this.chequeBox = value;
		}

		internal virtual ScaledLabel GetSeventeenthLabel()
		{
			return this.chequeLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSeventeenthLabel(ScaledLabel value)
		{
			this.chequeLabel = value;
		}

		internal virtual ScalingButton GetEighthButton()
		{
			return this.searchAcctCodeButton;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEighthButton(ScalingButton value)
		{
			EventHandler clickHandler = new EventHandler(this.EditKeyCell);
			if (this.searchAcctCodeButton != null)
			{
				this.searchAcctCodeButton.Click -= clickHandler;
			}
			this.searchAcctCodeButton = value;
			if (this.searchAcctCodeButton != null)
			{
				this.searchAcctCodeButton.Click += clickHandler;
			}
		}

		internal virtual ScalingButton GetNinthButton()
		{
			return this.searchCostCenterButton;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetNinthButton(ScalingButton value)
		{
			EventHandler clickHandler = new EventHandler(this.EditNameCell);
			if (this.searchCostCenterButton != null)
			{
				this.searchCostCenterButton.Click -= clickHandler;
			}
			this.searchCostCenterButton = value;
			if (this.searchCostCenterButton != null)
			{
				this.searchCostCenterButton.Click += clickHandler;
			}
		}

		internal virtual ScalingButton GetTenthButton()
		{
			return this.searchParticularButton;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetTenthButton(ScalingButton value)
		{
			EventHandler clickHandler = new EventHandler(this.EditValueCell);
			if (this.searchParticularButton != null)
			{
				this.searchParticularButton.Click -= clickHandler;
			}
			this.searchParticularButton = value;
			if (this.searchParticularButton != null)
			{
				this.searchParticularButton.Click += clickHandler;
			}
		}

		internal virtual DateTextBox GetNameValidator()
		{
			return this.tranDateBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetNameValidator(DateTextBox value)
		{
			CancelEventHandler validatingHandler = new CancelEventHandler(this.ValidateKeyRange);
			if (this.tranDateBox != null)
			{
				this.tranDateBox.Validating -= validatingHandler;
			}
			this.tranDateBox = value;
			if (this.tranDateBox != null)
			{
				this.tranDateBox.Validating += validatingHandler;
			}
		}

		internal virtual StyledTextColumn2 GetFirstBindingSource()
		{
			return this.acctCodeColumn;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFirstBindingSource(StyledTextColumn2 value)
		{
			this.acctCodeColumn = value;
		}

		internal virtual StyledTextColumn2 GetSecondBindingSource()
		{
			return this.costCenterColumn;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSecondBindingSource(StyledTextColumn2 value)
		{
			this.costCenterColumn = value;
		}

		internal virtual StyledTextColumn2 GetThirdBindingSource()
		{
			return this.chequeColumn;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetThirdBindingSource(StyledTextColumn2 value)
		{
			this.chequeColumn = value;
		}

		internal virtual StyledTextColumn2 GetFourthBindingSource()
		{
			return this.particularColumn;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFourthBindingSource(StyledTextColumn2 value)
		{
			this.particularColumn = value;
		}

		internal virtual ThemedComboBoxColumn GetMainDataSet()
		{
			return this.currencyColumn;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetMainDataSet(ThemedComboBoxColumn value)
		{
			this.currencyColumn = value;
		}

		internal virtual NumericTextColumn GetFirstAdapter()
		{
			return this.fAmountColumn;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFirstAdapter(NumericTextColumn value)
		{
			this.fAmountColumn = value;
		}

		internal virtual NumericTextColumn GetSecondAdapter()
		{
			return this.lDebitColumn;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSecondAdapter(NumericTextColumn value)
		{
			this.lDebitColumn = value;
		}

		internal virtual NumericTextColumn GetThirdAdapter()
		{
			return this.lCreditColumn;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetThirdAdapter(NumericTextColumn value)
		{
			this.lCreditColumn = value;
		}

		internal virtual ScalingButton GetEleventhButton()
		{
			return this.SearchButton;
		}
	}
}
