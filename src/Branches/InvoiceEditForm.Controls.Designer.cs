namespace Branches
{
	public partial class InvoiceEditForm : App.Controls.FileDropControl
	{

		/// <summary>
		/// Getter and setter pair exposing saveButton under another name; every control accessor in
		/// this class follows the same shape, and the name never matches the field it returns, so
		/// go by the field.
		/// </summary>
		virtual internal App.Controls.ScalingButton ConfirmButton() {
			App.Controls.ScalingButton control = saveButton;
			return control;
		}
		/// <summary>
		/// Synchronized locks on the form instance for the whole swap, so two setters on this form
		/// never interleave their detach and attach steps.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ConfirmButton(App.Controls.ScalingButton value) {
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
		virtual internal App.Controls.ScaledLabel TitleLabel() {
			App.Controls.ScaledLabel control = voucherTypeLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void TitleLabel(App.Controls.ScaledLabel value) {
			voucherTypeLabel = value;
		}
		virtual internal App.Controls.ScalingButton CancelButton() {
			App.Controls.ScalingButton control = nextButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CancelButton(App.Controls.ScalingButton value) {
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
		virtual internal App.Controls.ScalingButton HelpButton() {
			App.Controls.ScalingButton control = previousButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void HelpButton(App.Controls.ScalingButton value) {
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
		virtual internal App.Controls.ScalingButton BrowseButton() {
			App.Controls.ScalingButton control = editButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void BrowseButton(App.Controls.ScalingButton value) {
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
		virtual internal App.Controls.ScalingButton ClearButton() {
			App.Controls.ScalingButton control = deleteButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ClearButton(App.Controls.ScalingButton value) {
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
		virtual internal App.Controls.ScalingButton SearchButton() {
			App.Controls.ScalingButton control = newButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void SearchButton(App.Controls.ScalingButton value) {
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
		virtual internal App.Controls.OverwriteTextBox NameTextBox() {
			App.Controls.OverwriteTextBox control = voucherTypeTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void NameTextBox(App.Controls.OverwriteTextBox value) {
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
		virtual internal App.Controls.OverwriteTextBox AmountTextBox() {
			App.Controls.OverwriteTextBox control = voucherNoTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void AmountTextBox(App.Controls.OverwriteTextBox value) {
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
		virtual internal App.Controls.ScaledLabel StatusLabel() {
			App.Controls.ScaledLabel control = voucherNoLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void StatusLabel(App.Controls.ScaledLabel value) {
			voucherNoLabel = value;
		}
		virtual internal App.Controls.ScaledLabel HintLabel() {
			App.Controls.ScaledLabel control = tranDateLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void HintLabel(App.Controls.ScaledLabel value) {
			tranDateLabel = value;
		}
		virtual internal FilterGrid ResultsGrid() {
			FilterGrid control = invDetailGrid;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ResultsGrid(FilterGrid value) {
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
		virtual internal App.Controls.OverwriteTextBox NotesTextBox() {
			App.Controls.OverwriteTextBox control = acctNameTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void NotesTextBox(App.Controls.OverwriteTextBox value) {
			// Plain field assignment: the account name box has no handlers of its own here.
			acctNameTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel ErrorLabel() {
			App.Controls.ScaledLabel control = acctNameLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ErrorLabel(App.Controls.ScaledLabel value) {
			acctNameLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox CodeTextBox() {
			App.Controls.OverwriteTextBox control = acctCodeTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CodeTextBox(App.Controls.OverwriteTextBox value) {
			acctCodeTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel CaptionLabel() {
			App.Controls.ScaledLabel control = acctCodeLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CaptionLabel(App.Controls.ScaledLabel value) {
			acctCodeLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox EmailTextBox() {
			App.Controls.OverwriteTextBox control = particularTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void EmailTextBox(App.Controls.OverwriteTextBox value) {
			particularTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel SubtitleLabel() {
			App.Controls.ScaledLabel control = particularLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void SubtitleLabel(App.Controls.ScaledLabel value) {
			particularLabel = value;
		}
		virtual internal App.Controls.ScaledLabel FooterLabel() {
			App.Controls.ScaledLabel control = totalAmountLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void FooterLabel(App.Controls.ScaledLabel value) {
			totalAmountLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox PhoneTextBox() {
			App.Controls.OverwriteTextBox control = lastUpdateTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void PhoneTextBox(App.Controls.OverwriteTextBox value) {
			lastUpdateTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel WarningLabel() {
			App.Controls.ScaledLabel control = lastUpdateLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void WarningLabel(App.Controls.ScaledLabel value) {
			lastUpdateLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox ZipTextBox() {
			App.Controls.OverwriteTextBox control = lastUserTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ZipTextBox(App.Controls.OverwriteTextBox value) {
			lastUserTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel InfoLabel() {
			App.Controls.ScaledLabel control = lastUserLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void InfoLabel(App.Controls.ScaledLabel value) {
			lastUserLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox CityTextBox() {
			App.Controls.OverwriteTextBox control = confirmAtTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CityTextBox(App.Controls.OverwriteTextBox value) {
			confirmAtTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel NoteLabel() {
			App.Controls.ScaledLabel control = confirmAtLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void NoteLabel(App.Controls.ScaledLabel value) {
			confirmAtLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox StreetTextBox() {
			App.Controls.OverwriteTextBox control = confirmByTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void StreetTextBox(App.Controls.OverwriteTextBox value) {
			confirmByTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel PromptLabel() {
			App.Controls.ScaledLabel control = confirmByLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void PromptLabel(App.Controls.ScaledLabel value) {
			confirmByLabel = value;
		}
		virtual internal App.Controls.ScalingButton RefreshButton() {
			App.Controls.ScalingButton control = searchVoucherNoButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void RefreshButton(App.Controls.ScalingButton value) {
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
		virtual internal App.Controls.NumericTextBox PreviewPanel() {
			App.Controls.NumericTextBox control = totalAmountNumericBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void PreviewPanel(App.Controls.NumericTextBox value) {
			// totalAmountNumericBox is a NumericTextBox, assigned with no handlers attached.
			totalAmountNumericBox = value;
		}
		virtual internal App.Controls.OverwriteTextBox SearchTextBox() {
			App.Controls.OverwriteTextBox control = costDescriptionTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void SearchTextBox(App.Controls.OverwriteTextBox value) {
			costDescriptionTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel DetailLabel() {
			App.Controls.ScaledLabel control = costDescriptionLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void DetailLabel(App.Controls.ScaledLabel value) {
			costDescriptionLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox RegionTextBox() {
			App.Controls.OverwriteTextBox control = costCenterTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void RegionTextBox(App.Controls.OverwriteTextBox value) {
			costCenterTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel ValueLabel() {
			App.Controls.ScaledLabel control = costCenterLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ValueLabel(App.Controls.ScaledLabel value) {
			costCenterLabel = value;
		}
		virtual internal App.Controls.ScalingButton ExportButton() {
			App.Controls.ScalingButton control = searchAcctCodeButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ExportButton(App.Controls.ScalingButton value) {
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
		virtual internal App.Controls.ScalingButton PrintButton() {
			App.Controls.ScalingButton control = searchCostCenterButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void PrintButton(App.Controls.ScalingButton value) {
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
		virtual internal App.Controls.ScalingButton SubmitButton() {
			App.Controls.ScalingButton control = searchParticularButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void SubmitButton(App.Controls.ScalingButton value) {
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
		virtual internal App.Controls.DateTextBox ZoneField() {
			App.Controls.DateTextBox control = tranDateBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ZoneField(App.Controls.DateTextBox value) {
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
		virtual internal App.Controls.ScalingButton ResetButton() {
			App.Controls.ScalingButton control = searchCustCodeButton;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ResetButton(App.Controls.ScalingButton value) {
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
		virtual internal App.Controls.OverwriteTextBox ReferenceTextBox() {
			App.Controls.OverwriteTextBox control = custNameTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ReferenceTextBox(App.Controls.OverwriteTextBox value) {
			custNameTextBox = value;
		}
		virtual internal App.Controls.ScaledLabel UnitLabel() {
			App.Controls.ScaledLabel control = custNameLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void UnitLabel(App.Controls.ScaledLabel value) {
			custNameLabel = value;
		}
		virtual internal App.Controls.OverwriteTextBox TagTextBox() {
			App.Controls.OverwriteTextBox control = custCodeTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void TagTextBox(App.Controls.OverwriteTextBox value) {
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
		virtual internal App.Controls.ScaledLabel IconLabel() {
			App.Controls.ScaledLabel control = custCodeLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void IconLabel(App.Controls.ScaledLabel value) {
			custCodeLabel = value;
		}
		/// <summary>
		/// Grid column accessors carry no handlers; cell events come through the grid wiring above.
		/// </summary>
		virtual internal App.StyledTextColumn2 SourceBinding() {
			App.StyledTextColumn2 column = acctCodeColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void SourceBinding(App.StyledTextColumn2 value) {
			acctCodeColumn = value;
		}
		virtual internal App.StyledTextColumn2 FilterBinding() {
			App.StyledTextColumn2 column = acctNameColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void FilterBinding(App.StyledTextColumn2 value) {
			acctNameColumn = value;
		}
		virtual internal App.StyledTextColumn2 SortBinding() {
			App.StyledTextColumn2 column = costCenterColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void SortBinding(App.StyledTextColumn2 value) {
			costCenterColumn = value;
		}
		virtual internal App.StyledTextColumn2 GroupBinding() {
			App.StyledTextColumn2 column = particularColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void GroupBinding(App.StyledTextColumn2 value) {
			particularColumn = value;
		}
		/// <summary>
		/// fAmountColumn is a NumericTextColumn, the only numeric column exposed here.
		/// </summary>
		virtual internal App.NumericTextColumn RowBinding() {
			App.NumericTextColumn column = fAmountColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void RowBinding(App.NumericTextColumn value) {
			fAmountColumn = value;
		}
		virtual internal App.Controls.OverwriteTextBox ExtraTextBox() {
			App.Controls.OverwriteTextBox control = invoiceNoTextBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void ExtraTextBox(App.Controls.OverwriteTextBox value) {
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
		virtual internal App.Controls.ScaledLabel BadgeLabel() {
			App.Controls.ScaledLabel control = invoiceNoLabel;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void BadgeLabel(App.Controls.ScaledLabel value) {
			invoiceNoLabel = value;
		}
		virtual internal App.Controls.DateTextBox CheckField() {
			App.Controls.DateTextBox control = dueDateBox;
			return control;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		virtual internal void CheckField(App.Controls.DateTextBox value) {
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
		virtual internal App.Controls.ScaledLabel MarkerLabel() {
			App.Controls.ScaledLabel control = dueDateLabel;
			return control;
		}
	}
}
