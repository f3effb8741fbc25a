namespace Branches
{
	public partial class InvoiceEditForm : App.Controls.FileDropControl
	{

		/// <summary>
		/// Getter and setter pair for saveButton; every control accessor in this class follows the
		/// same shape and is named after the field it returns.
		/// </summary>
		virtual internal App.Controls.ScalingButton SaveButton() {
			App.Controls.ScalingButton control = saveButton;
			return control;
		}
		/// <summary>
		/// Synchronized locks on the form instance for the whole swap, so two setters on this form
		/// never interleave their detach and attach steps.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void SaveButton(App.Controls.ScalingButton value) {
			// A fresh delegate is built on each call, but removal still works because delegates
			// with the same target and method compare equal, so the -= below finds and detaches
			// the handler added by an earlier call.
			var clickHandler =  new System.EventHandler(OnSaveClicked);
			var control = saveButton;
			if (control != null) {
				// Detach from the outgoing control before replacing the field; without this, the
				// old button would keep firing OnSaveClicked after being swapped out, and
				// reassigning the same button twice would not double the handler because it is
				// removed first.
				control.Click -= clickHandler;
			}
			// Null is accepted: the old control is detached and nothing new is attached, leaving
			// the field null.
			saveButton = value;
			control = saveButton;
			if (control != null) {
				control.Click += clickHandler;
			}
		}
		virtual internal App.Controls.ScaledLabel VoucherTypeLabel() {
			App.Controls.ScaledLabel control = voucherTypeLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void VoucherTypeLabel(App.Controls.ScaledLabel value) {
			voucherTypeLabel = value;
		}
		virtual internal App.Controls.ScalingButton NextButton() {
			App.Controls.ScalingButton control = nextButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void NextButton(App.Controls.ScalingButton value) {
			// The button in nextButton raises OnSearchClick, not a handler named after the field;
			// keep this pairing when renaming.
			var clickHandler =  new System.EventHandler(OnSearchClick);
			var control = nextButton;
			if (control != null) {
				control.Click -= clickHandler;
			}
			nextButton = value;
			control = nextButton;
			if (control != null) {
				control.Click += clickHandler;
			}
		}
		virtual internal App.Controls.ScalingButton PreviousButton() {
			App.Controls.ScalingButton control = previousButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void PreviousButton(App.Controls.ScalingButton value) {
			// previousButton is wired to OnNameSearchClick.
			var clickHandler =  new System.EventHandler(OnNameSearchClick);
			var control = previousButton;
			if (control != null) {
				control.Click -= clickHandler;
			}
			previousButton = value;
			control = previousButton;
			if (control != null) {
				control.Click += clickHandler;
			}
		}
		virtual internal App.Controls.ScalingButton EditButton() {
			App.Controls.ScalingButton control = editButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void EditButton(App.Controls.ScalingButton value) {
			// editButton is wired to SaveNewEntry, so pressing it goes through the new-entry save
			// path.
			var clickHandler =  new System.EventHandler(SaveNewEntry);
			var control = editButton;
			if (control != null) {
				control.Click -= clickHandler;
			}
			editButton = value;
			control = editButton;
			if (control != null) {
				control.Click += clickHandler;
			}
		}
		virtual internal App.Controls.ScalingButton DeleteButton() {
			App.Controls.ScalingButton control = deleteButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void DeleteButton(App.Controls.ScalingButton value) {
			// deleteButton is wired to SaveEntry.
			var clickHandler =  new System.EventHandler(SaveEntry);
			var control = deleteButton;
			if (control != null) {
				control.Click -= clickHandler;
			}
			deleteButton = value;
			control = deleteButton;
			if (control != null) {
				control.Click += clickHandler;
			}
		}
		virtual internal App.Controls.ScalingButton NewButton() {
			App.Controls.ScalingButton control = newButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void NewButton(App.Controls.ScalingButton value) {
			// newButton is wired to HandleCancel.
			var clickHandler =  new System.EventHandler(HandleCancel);
			var control = newButton;
			if (control != null) {
				control.Click -= clickHandler;
			}
			newButton = value;
			control = newButton;
			if (control != null) {
				control.Click += clickHandler;
			}
		}
		virtual internal App.Controls.OverwriteTextBox VoucherTypeTextBox() {
			App.Controls.OverwriteTextBox control = voucherTypeTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void VoucherTypeTextBox(App.Controls.OverwriteTextBox value) {
			// Four handlers on the voucher type box: Enter, TextChanged, Validating and Validated.
			// All four must be removed and added as a set, or a swapped box would be left half
			// wired.
			var enterHandler =  new System.EventHandler(OnNewRequested);
			var textChangedHandler =  new System.EventHandler(OnSearchRequested);
			var validatedHandler =  new System.EventHandler(OnReloadRequested);
			// Validating takes a CancelEventHandler; if ValidateForm sets Cancel, focus stays in
			// the box and Validated, and with it OnReloadRequested, does not run.
			var validatingHandler =  new System.ComponentModel.CancelEventHandler(ValidateForm);
			var control = voucherTypeTextBox;
			if (control != null) {
				control.Enter -= enterHandler;
				// TextChanged fires on every keystroke and also on programmatic Text assignments,
				// so OnSearchRequested runs whenever code fills this box.
				control.TextChanged -= textChangedHandler;
				control.Validated -= validatedHandler;
				control.Validating -= validatingHandler;
			}
			voucherTypeTextBox = value;
			control = voucherTypeTextBox;
			if (control != null) {
				control.Enter += enterHandler;
				control.TextChanged += textChangedHandler;
				control.Validated += validatedHandler;
				control.Validating += validatingHandler;
			}
		}
		virtual internal App.Controls.OverwriteTextBox VoucherNoTextBox() {
			App.Controls.OverwriteTextBox control = voucherNoTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void VoucherNoTextBox(App.Controls.OverwriteTextBox value) {
			// The voucher number box has five handlers; the add order below matches the remove
			// order above, and any new event must be added to both blocks.
			var enterHandler =  new System.EventHandler(OnDescriptionChanged);
			// KeyPress uses its own delegate type, KeyPressEventHandler, unlike the EventHandler
			// used for the other events here.
			var keyPressHandler =  new System.Windows.Forms.KeyPressEventHandler(OnDescriptionKeyPress);
			var textChangedHandler =  new System.EventHandler(OnFieldChanged);
			var validatedHandler =  new System.EventHandler(OnFieldLeave);
			// Cancelling in ValidateEntry keeps focus in the voucher number box and suppresses
			// OnFieldLeave, which is attached to Validated.
			var validatingHandler =  new System.ComponentModel.CancelEventHandler(ValidateEntry);
			var control = voucherNoTextBox;
			if (control != null) {
				control.Enter -= enterHandler;
				control.KeyPress -= keyPressHandler;
				control.TextChanged -= textChangedHandler;
				control.Validated -= validatedHandler;
				control.Validating -= validatingHandler;
			}
			voucherNoTextBox = value;
			control = voucherNoTextBox;
			if (control != null) {
				control.Enter += enterHandler;
				control.KeyPress += keyPressHandler;
				control.TextChanged += textChangedHandler;
				control.Validated += validatedHandler;
				control.Validating += validatingHandler;
			}
		}
		virtual internal App.Controls.ScaledLabel VoucherNoLabel() {
			App.Controls.ScaledLabel control = voucherNoLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void VoucherNoLabel(App.Controls.ScaledLabel value) {
			voucherNoLabel = value;
		}
		virtual internal App.Controls.ScaledLabel TranDateLabel() {
			App.Controls.ScaledLabel control = tranDateLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void TranDateLabel(App.Controls.ScaledLabel value) {
			tranDateLabel = value;
		}
		virtual internal FilterGrid InvDetailGrid() {
			FilterGrid control = invDetailGrid;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void InvDetailGrid(FilterGrid value) {
			// Three grid handlers: CellEndEdit after a cell edit commits, CellValidating before it
			// commits, and the grid's own cell focus notification.
			var cellEndEditHandler =  new System.Windows.Forms.DataGridViewCellEventHandler(UpdateRowCells);
			// ValidateCellByColumn can cancel the edit, in which case CellEndEdit and
			// UpdateRowCells do not run for that cell.
			var cellValidatingHandler =  new System.Windows.Forms.DataGridViewCellValidatingEventHandler(ValidateCellByColumn);
			// The focus handler is a custom delegate type on ExtendedDataGrid, attached through
			// Add and Remove methods rather than an event, so it must be detached with
			// RemoveCellFocusChanged as below.
			var cellFocusHandler =  new App.Controls.ExtendedDataGrid.CellFocusChangedHandler(LoadDetailFields);
			var grid = invDetailGrid;
			if (grid != null) {
				grid.CellEndEdit -= cellEndEditHandler;
				grid.CellValidating -= cellValidatingHandler;
				// Remove runs against the old grid before the field changes; skipping it would
				// leave LoadDetailFields attached to a grid no longer held by the form.
				grid.RemoveCellFocusChanged(cellFocusHandler);
			}
			invDetailGrid = value;
			grid = invDetailGrid;
			if (grid != null) {
				grid.CellEndEdit += cellEndEditHandler;
				grid.CellValidating += cellValidatingHandler;
				grid.AddCellFocusChanged(cellFocusHandler);
			}
		}
		virtual internal App.Controls.OverwriteTextBox AcctNameTextBox() {
			App.Controls.OverwriteTextBox control = acctNameTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void AcctNameTextBox(App.Controls.OverwriteTextBox value) {
			// Plain field assignment: the account name box has no handlers of its own here.
			acctNameTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel AcctNameLabel() {
			App.Controls.ScaledLabel control = acctNameLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void AcctNameLabel(App.Controls.ScaledLabel value) {
			acctNameLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox AcctCodeTextBox() {
			App.Controls.OverwriteTextBox control = acctCodeTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void AcctCodeTextBox(App.Controls.OverwriteTextBox value) {
			acctCodeTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel AcctCodeLabel() {
			App.Controls.ScaledLabel control = acctCodeLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void AcctCodeLabel(App.Controls.ScaledLabel value) {
			acctCodeLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox ParticularTextBox() {
			App.Controls.OverwriteTextBox control = particularTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ParticularTextBox(App.Controls.OverwriteTextBox value) {
			particularTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel ParticularLabel() {
			App.Controls.ScaledLabel control = particularLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ParticularLabel(App.Controls.ScaledLabel value) {
			particularLabel = value;
		}
		virtual internal App.Controls.ScaledLabel TotalAmountLabel() {
			App.Controls.ScaledLabel control = totalAmountLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void TotalAmountLabel(App.Controls.ScaledLabel value) {
			totalAmountLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox LastUpdateTextBox() {
			App.Controls.OverwriteTextBox control = lastUpdateTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void LastUpdateTextBox(App.Controls.OverwriteTextBox value) {
			lastUpdateTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel LastUpdateLabel() {
			App.Controls.ScaledLabel control = lastUpdateLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void LastUpdateLabel(App.Controls.ScaledLabel value) {
			lastUpdateLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox LastUserTextBox() {
			App.Controls.OverwriteTextBox control = lastUserTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void LastUserTextBox(App.Controls.OverwriteTextBox value) {
			lastUserTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel LastUserLabel() {
			App.Controls.ScaledLabel control = lastUserLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void LastUserLabel(App.Controls.ScaledLabel value) {
			lastUserLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox ConfirmAtTextBox() {
			App.Controls.OverwriteTextBox control = confirmAtTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ConfirmAtTextBox(App.Controls.OverwriteTextBox value) {
			confirmAtTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel ConfirmAtLabel() {
			App.Controls.ScaledLabel control = confirmAtLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ConfirmAtLabel(App.Controls.ScaledLabel value) {
			confirmAtLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox ConfirmByTextBox() {
			App.Controls.OverwriteTextBox control = confirmByTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ConfirmByTextBox(App.Controls.OverwriteTextBox value) {
			confirmByTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel ConfirmByLabel() {
			App.Controls.ScaledLabel control = confirmByLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ConfirmByLabel(App.Controls.ScaledLabel value) {
			confirmByLabel = value;
		}
		virtual internal App.Controls.ScalingButton SearchVoucherNoButton() {
			App.Controls.ScalingButton control = searchVoucherNoButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void SearchVoucherNoButton(App.Controls.ScalingButton value) {
			// searchVoucherNoButton is wired to OnCommandJ.
			var clickHandler =  new System.EventHandler(OnCommandJ);
			var control = searchVoucherNoButton;
			if (control != null) {
				control.Click -= clickHandler;
			}
			searchVoucherNoButton = value;
			control = searchVoucherNoButton;
			if (control != null) {
				control.Click += clickHandler;
			}
		}
		virtual internal App.Controls.NumericTextBox TotalAmountNumericBox() {
			App.Controls.NumericTextBox control = totalAmountNumericBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void TotalAmountNumericBox(App.Controls.NumericTextBox value) {
			// totalAmountNumericBox is a NumericTextBox, assigned with no handlers attached.
			totalAmountNumericBox = value;
		}
		virtual internal App.Controls.OverwriteTextBox CostDescriptionTextBox() {
			App.Controls.OverwriteTextBox control = costDescriptionTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CostDescriptionTextBox(App.Controls.OverwriteTextBox value) {
			costDescriptionTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel CostDescriptionLabel() {
			App.Controls.ScaledLabel control = costDescriptionLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CostDescriptionLabel(App.Controls.ScaledLabel value) {
			costDescriptionLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox CostCenterTextBox() {
			App.Controls.OverwriteTextBox control = costCenterTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CostCenterTextBox(App.Controls.OverwriteTextBox value) {
			costCenterTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel CostCenterLabel() {
			App.Controls.ScaledLabel control = costCenterLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CostCenterLabel(App.Controls.ScaledLabel value) {
			costCenterLabel = value;
		}
		virtual internal App.Controls.ScalingButton SearchAcctCodeButton() {
			App.Controls.ScalingButton control = searchAcctCodeButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void SearchAcctCodeButton(App.Controls.ScalingButton value) {
			// searchAcctCodeButton is wired to ActivateFirstColumn, so the account code search
			// button sends focus to a grid column rather than opening a lookup directly.
			var clickHandler =  new System.EventHandler(ActivateFirstColumn);
			var control = searchAcctCodeButton;
			if (control != null) {
				control.Click -= clickHandler;
			}
			searchAcctCodeButton = value;
			control = searchAcctCodeButton;
			if (control != null) {
				control.Click += clickHandler;
			}
		}
		virtual internal App.Controls.ScalingButton SearchCostCenterButton() {
			App.Controls.ScalingButton control = searchCostCenterButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void SearchCostCenterButton(App.Controls.ScalingButton value) {
			// searchCostCenterButton is wired to ActivateThirdColumn.
			var clickHandler =  new System.EventHandler(ActivateThirdColumn);
			var control = searchCostCenterButton;
			if (control != null) {
				control.Click -= clickHandler;
			}
			searchCostCenterButton = value;
			control = searchCostCenterButton;
			if (control != null) {
				control.Click += clickHandler;
			}
		}
		virtual internal App.Controls.ScalingButton SearchParticularButton() {
			App.Controls.ScalingButton control = searchParticularButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void SearchParticularButton(App.Controls.ScalingButton value) {
			// searchParticularButton is wired to ActivateFourthColumn.
			var clickHandler =  new System.EventHandler(ActivateFourthColumn);
			var control = searchParticularButton;
			if (control != null) {
				control.Click -= clickHandler;
			}
			searchParticularButton = value;
			control = searchParticularButton;
			if (control != null) {
				control.Click += clickHandler;
			}
		}
		virtual internal App.Controls.DateTextBox TranDateBox() {
			App.Controls.DateTextBox control = tranDateBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void TranDateBox(App.Controls.DateTextBox value) {
			// The transaction date box validates through ValidateAmountField; cancelling it holds
			// focus in the date box.
			var validatingHandler =  new System.ComponentModel.CancelEventHandler(ValidateAmountField);
			var control = tranDateBox;
			if (control != null) {
				control.Validating -= validatingHandler;
			}
			tranDateBox = value;
			control = tranDateBox;
			if (control != null) {
				control.Validating += validatingHandler;
			}
		}
		virtual internal App.Controls.ScalingButton SearchCustCodeButton() {
			App.Controls.ScalingButton control = searchCustCodeButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void SearchCustCodeButton(App.Controls.ScalingButton value) {
			// searchCustCodeButton is wired to OnCommandH.
			var clickHandler =  new System.EventHandler(OnCommandH);
			var control = searchCustCodeButton;
			if (control != null) {
				control.Click -= clickHandler;
			}
			searchCustCodeButton = value;
			control = searchCustCodeButton;
			if (control != null) {
				control.Click += clickHandler;
			}
		}
		virtual internal App.Controls.OverwriteTextBox CustNameTextBox() {
			App.Controls.OverwriteTextBox control = custNameTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CustNameTextBox(App.Controls.OverwriteTextBox value) {
			custNameTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel CustNameLabel() {
			App.Controls.ScaledLabel control = custNameLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CustNameLabel(App.Controls.ScaledLabel value) {
			custNameLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox CustCodeTextBox() {
			App.Controls.OverwriteTextBox control = custCodeTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CustCodeTextBox(App.Controls.OverwriteTextBox value) {
			// The customer code box handles KeyPress for lookups and Validating for checking the
			// code; both are removed from the old box before the field changes.
			var keyPressHandler =  new System.Windows.Forms.KeyPressEventHandler(OnLookupKeyPress);
			// If ValidateCode cancels, focus stays in the customer code box.
			var validatingHandler =  new System.ComponentModel.CancelEventHandler(ValidateCode);
			var control = custCodeTextBox;
			if (control != null) {
				control.KeyPress -= keyPressHandler;
				control.Validating -= validatingHandler;
			}
			custCodeTextBox = value;
			control = custCodeTextBox;
			if (control != null) {
				control.KeyPress += keyPressHandler;
				control.Validating += validatingHandler;
			}
		}
		virtual internal App.Controls.ScaledLabel CustCodeLabel() {
			App.Controls.ScaledLabel control = custCodeLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CustCodeLabel(App.Controls.ScaledLabel value) {
			custCodeLabel = value;
		}
		/// <summary>
		/// Grid column accessors carry no handlers; cell events come through the grid wiring above.
		/// </summary>
		virtual internal App.StyledTextColumn2 AcctCodeColumn() {
			App.StyledTextColumn2 column = acctCodeColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void AcctCodeColumn(App.StyledTextColumn2 value) {
			acctCodeColumn = value;
		}
		virtual internal App.StyledTextColumn2 AcctNameColumn() {
			App.StyledTextColumn2 column = acctNameColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void AcctNameColumn(App.StyledTextColumn2 value) {
			acctNameColumn = value;
		}
		virtual internal App.StyledTextColumn2 CostCenterColumn() {
			App.StyledTextColumn2 column = costCenterColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CostCenterColumn(App.StyledTextColumn2 value) {
			costCenterColumn = value;
		}
		virtual internal App.StyledTextColumn2 ParticularColumn() {
			App.StyledTextColumn2 column = particularColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ParticularColumn(App.StyledTextColumn2 value) {
			particularColumn = value;
		}
		/// <summary>
		/// fAmountColumn is a NumericTextColumn, the only numeric column exposed here.
		/// </summary>
		virtual internal App.NumericTextColumn FAmountColumn() {
			App.NumericTextColumn column = fAmountColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void FAmountColumn(App.NumericTextColumn value) {
			fAmountColumn = value;
		}
		virtual internal App.Controls.OverwriteTextBox InvoiceNoTextBox() {
			App.Controls.OverwriteTextBox control = invoiceNoTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void InvoiceNoTextBox(App.Controls.OverwriteTextBox value) {
			// The invoice number box is wired to ValidateTitle on Validating; cancelling holds
			// focus in that box.
			var validatingHandler =  new System.ComponentModel.CancelEventHandler(ValidateTitle);
			var control = invoiceNoTextBox;
			if (control != null) {
				control.Validating -= validatingHandler;
			}
			invoiceNoTextBox = value;
			control = invoiceNoTextBox;
			if (control != null) {
				control.Validating += validatingHandler;
			}
		}
		virtual internal App.Controls.ScaledLabel InvoiceNoLabel() {
			App.Controls.ScaledLabel control = invoiceNoLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void InvoiceNoLabel(App.Controls.ScaledLabel value) {
			invoiceNoLabel = value;
		}
		virtual internal App.Controls.DateTextBox DueDateBox() {
			App.Controls.DateTextBox control = dueDateBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void DueDateBox(App.Controls.DateTextBox value) {
			// The due date box validates through ValidateDateField, which differs from the handler
			// on the transaction date box.
			var validatingHandler =  new System.ComponentModel.CancelEventHandler(ValidateDateField);
			var control = dueDateBox;
			if (control != null) {
				control.Validating -= validatingHandler;
			}
			dueDateBox = value;
			control = dueDateBox;
			if (control != null) {
				control.Validating += validatingHandler;
			}
		}
		/// <summary>
		/// Getter only; no setter for dueDateLabel appears in this class.
		/// </summary>
		virtual internal App.Controls.ScaledLabel DueDateLabel() {
			App.Controls.ScaledLabel control = dueDateLabel;
			return control;
		}
	}
}
