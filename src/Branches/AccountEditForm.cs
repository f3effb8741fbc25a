/*
 * Edits one account record of the kind named by the constructor's accountType, held in two one-row
 * DataTables: _accountTable for the account columns and _detailTable for the detail columns. The
 * user types or searches a code in AcctCodeTextBox. Its Validating handler then either loads the
 * record through LoadRecord or, after New, seeds fresh rows in PrepareNewRecord. Edit unlocks the
 * fields, each field's Validating handler copies its value into the matching row column, and Save
 * writes both rows in one store batch through InsertRecord or UpdateRecord. The flags _isNewRecord
 * and _isEditing decide which path code validation takes and which buttons UpdateButtonStates
 * arms. Controls are reached through properties whose setters move their event handlers whenever a
 * control is assigned.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;

namespace Branches
{
    /// <summary>
    /// Designer-built form for one account record; everything from InitializeComponent down to the
    /// last property is layout and handler wiring, and the behaviour starts at the constructor.
    /// </summary>
    [DesignerGenerated]
    public class AccountEditForm : FileDropControl
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Backing fields for the child controls; code reads and writes them through the same-named
        /// properties below, whose setters attach the Validating, Click and key handlers.
        /// </summary>
        private OverwriteTextBox _AcctCNameTextBox;
        private ScaledLabel _AcctCNameLabel;
        private ScaledLabel _MultiCurrencyLabel;
        private StyledComboBox _CurrencyComboBox;
        private ScaledLabel _CurrencyLabel;
        private ScalingButton _SaveButton;
        private ScaledLabel _AcctNameLabel;
        private OverwriteTextBox _AcctNameTextBox;
        private ScaledLabel _AcctCodeLabel;
        private ScalingButton _NextButton;
        private ScalingButton _PreviousButton;
        private ScalingButton _EditButton;
        private ScalingButton _DeleteButton;
        private ScalingButton _NewButton;
        private ScalingButton _SearchAcctCodeButton;
        private OverwriteTextBox _AcctCodeTextBox;
        /// <summary>
        /// Text box placed under MultiCurrencyPanel (549,355 at 180x26 against the panel's 551,357
        /// at 176x22), so it frames the two radios; its enter action is pointed at the radio that
        /// currently carries the stored value.
        /// </summary>
        private ScalableTextBox _MultiCurrencyGroup;
        private ThemedPanel _MultiCurrencyPanel;
        private ScalableRadioButton _MultiCurrencyNoRadio;
        private ScalableRadioButton _MultiCurrencyYesRadio;
        private OverwriteTextBox _Address1TextBox;
        private ScaledLabel _AddressLabel;
        private OverwriteTextBox _Address2TextBox;
        private OverwriteTextBox _Address3TextBox;
        private OverwriteTextBox _Address4TextBox;
        private OverwriteTextBox _InChargeTextBox;
        private ScaledLabel _InChargeLabel;
        private OverwriteTextBox _RemarksTextBox;
        private ScaledLabel _RemarksLabel;
        private OverwriteTextBox _TelephoneTextBox;
        private ScaledLabel _TelephoneLabel;
        private OverwriteTextBox _MobileTextBox;
        private ScaledLabel _MobileLabel;
        private OverwriteTextBox _EmailTextBox;
        private ScaledLabel _EmailLabel;
        private OverwriteTextBox _ContactTextBox;
        private ScaledLabel _ContactLabel;
        private OverwriteTextBox _FaxTextBox;
        private ScaledLabel _FaxLabel;
        /// <summary>
        /// Credit period whose designer Maximum is 365; its Validating stores Value in the detail
        /// row, and LoadRecord sets it back through Conversions.ToInteger.
        /// </summary>
        private ThemedNumericUpDown _CreditPeriodUpDown;
        private ScaledLabel _CreditPeriodLabel;
        /// <summary>
        /// Drop-down list of four translated entries; the record stores the selected index rather
        /// than the text, so the item order in LoadCreditBaseChoices is part of the stored data.
        /// </summary>
        private StyledComboBox _CreditBaseComboBox;
        private ScaledLabel _CreditBaseLabel;
        private ScaledLabel _CreditPeriodExtLabel;
        private ScaledLabel _DiscountRateLabel;
        /// <summary>
        /// Non-negative numeric box with three decimal places and at most six characters; its value
        /// goes to the detail row on Validating.
        /// </summary>
        private NumericTextBox _DiscountRateNumericBox;
        private ScaledLabel _DiscountRateExtLabel;
        /// <summary>
        /// The group combos have no DropDownList style and a MaxLength of 12, so they accept typed
        /// text; what reaches the detail row is their Text, not a selected item.
        /// </summary>
        private StyledComboBox _Group1ComboBox;
        private ScaledLabel _Group1Label;
        private StyledComboBox _Group2ComboBox;
        private ScaledLabel _Group2Label;
        private StyledComboBox _Group3ComboBox;
        private ScaledLabel _Group3Label;
        /// <summary>
        /// Hidden and disabled in Load unless StartupChecks.MachineId matches a fixed string; when
        /// used it stores its Text into the detail row.
        /// </summary>
        private StyledComboBox _ConsolidationComboBox;
        private ScaledLabel _ConsolidationLabel;
        /// <summary>
        /// Display of the in-charge staff name; Load locks it, no handler writes it to either row,
        /// and it is filled from staff lookups in LoadRecord and InChargeTextBox_Validating.
        /// </summary>
        private OverwriteTextBox _InChargeNameTextBox;
        private ScaledLabel _InChargeNameLabel;
        private ScalingButton _SearchStaffCodeButton;
        /// <summary>
        /// Non-negative amount with two decimal places and up to 14 characters; Load replaces a
        /// placeholder in its label with AppConfig.ReportFormat.
        /// </summary>
        private NumericTextBox _CreditLimitNumericBox;
        private ScaledLabel _CreditLimitLabel;
        /// <summary>
        /// One-row table for the detail columns of the current record. The constructor gives it a
        /// schema only, PrepareNewRecord adds a fresh row, and LoadRecord replaces the whole table
        /// with a query result. ValidateExistingCode compares its code column with the code box to
        /// skip reloading the record already shown.
        /// </summary>
        private DataTable _detailTable;
        /// <summary>
        /// One-row table for the account columns, filled from ClientInfo's first row in LoadRecord
        /// or seeded with defaults in PrepareNewRecord. Edit, Delete, Save and the field handlers
        /// all index Rows[0], so they rely on a record having been loaded or prepared first.
        /// </summary>
        private DataTable _accountTable;
        /// <summary>
        /// Account type given to the constructor; Load compares it with two fixed strings to pick
        /// the menu id and the per-kind settings, and a value matching neither leaves those fields
        /// unassigned.
        /// </summary>
        private string _accountType;
        /// <summary>
        /// True from New until a save outcome or a blank code ends it; it routes Save to
        /// InsertRecord and code validation to PrepareNewRecord.
        /// </summary>
        private bool _isNewRecord;
        /// <summary>
        /// True while the fields are unlocked for input. EditButton_Click and PrepareNewRecord set
        /// it and SaveButton_Click clears it; while it is set, code validation and
        /// UpdateButtonStates do nothing.
        /// </summary>
        private bool _isEditing;
        /// <summary>
        /// Menu id passed to every AppHelpers.SaveRecordWithDialog check; Load chooses it from
        /// _accountType.
        /// </summary>
        private string _menuId;
        /// <summary>
        /// Per-kind value that PrepareNewRecord writes into a new account row's link column.
        /// </summary>
        private string _defaultLinkCode;
        /// <summary>
        /// Per-kind ledger code written into both rows of a new record.
        /// </summary>
        private string _ledgerCode;
        /// <summary>
        /// Kind written into new rows and used as a filter: LoadRecord rejects a record whose kind
        /// column differs, and Next, Previous and the choice queries receive it.
        /// </summary>
        private string _accountKind;
        /// <summary>
        /// Translated kind name that replaces a placeholder in LoadRecord's wrong-kind message.
        /// </summary>
        private string _kindCaption;
        /// <summary>
        /// Search mode handed to AccountSearchForm; Load gives the first kind MultiWordAll and the
        /// second MultiWordAny.
        /// </summary>
        private AccountSearchForm.SearchMode _searchMode;
        /// <summary>
        /// Translated code caption that replaces the CachedString2077 placeholder in the code label
        /// and in the duplicate-code and not-found messages.
        /// </summary>
        private string _codeCaption;
        /// <summary>
        /// Per-kind default written into five account columns of a new record.
        /// </summary>
        private string _defaultAccountCode;
        /// <summary>
        /// Stamp column value captured when Edit starts. UpdateRecord compares the store's current
        /// stamp with it and refuses the save when they differ, so a save made elsewhere in between
        /// is not overwritten. New resets it.
        /// </summary>
        private string _recordStamp;
        /// <summary>
        /// Host tab page; the constructor points its Session back at this form, and its Title goes
        /// to every check dialog.
        /// </summary>
        private CustomTabPage _tabPage;

        /// <summary>
        /// Result of a save attempt, read by SaveButton_Click: Saved, Discarded and Failed end the
        /// edit and reload the record, while Cancelled and Revise keep the edit open.
        /// </summary>
        private enum SaveOutcome
        {
            /// <summary>
            /// Both rows were written in one batch.
            /// </summary>
            Saved,
            /// <summary>
            /// The user answered No; nothing was written, and the reload that follows drops the
            /// in-memory changes.
            /// </summary>
            Discarded,
            /// <summary>
            /// The user answered Cancel; the fields stay unlocked.
            /// </summary>
            Cancelled,
            Revise,
            /// <summary>
            /// The record was missing, its code was already taken, or its stamp had changed; a
            /// message has already been shown.
            /// </summary>
            Failed
        }

        /// <summary>
        /// Releases the component container and then runs base disposal; the base call sits in
        /// finally, so it runs even if the container's Dispose throws.
        /// </summary>
        [DebuggerNonUserCode()]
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
        /// Creates every child control, then sets each one's layout, fonts and colours before
        /// adding them all to the form. SuspendLayout on the form and panel, and BeginInit on
        /// CreditPeriodUpDown, defer layout and initialisation until all properties are set; the
        /// ResumeLayout and EndInit calls at the end release them, so new assignments belong
        /// between the two. Inputs use white when enabled and RGB 255,255,208 when disabled. Each
        /// assignment to a control goes through its property setter, which is where the handlers
        /// are attached.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            MultiCurrencyPanel = new ThemedPanel();
            MultiCurrencyNoRadio = new ScalableRadioButton();
            MultiCurrencyYesRadio = new ScalableRadioButton();
            MultiCurrencyGroup = new ScalableTextBox();
            SearchAcctCodeButton = new ScalingButton();
            NewButton = new ScalingButton();
            EditButton = new ScalingButton();
            DeleteButton = new ScalingButton();
            NextButton = new ScalingButton();
            PreviousButton = new ScalingButton();
            CurrencyComboBox = new StyledComboBox();
            CurrencyLabel = new ScaledLabel();
            MultiCurrencyLabel = new ScaledLabel();
            AcctCNameTextBox = new OverwriteTextBox();
            AcctCNameLabel = new ScaledLabel();
            AcctCodeTextBox = new OverwriteTextBox();
            AcctCodeLabel = new ScaledLabel();
            AcctNameTextBox = new OverwriteTextBox();
            AcctNameLabel = new ScaledLabel();
            SaveButton = new ScalingButton();
            Address1TextBox = new OverwriteTextBox();
            AddressLabel = new ScaledLabel();
            Address2TextBox = new OverwriteTextBox();
            Address3TextBox = new OverwriteTextBox();
            Address4TextBox = new OverwriteTextBox();
            InChargeTextBox = new OverwriteTextBox();
            InChargeLabel = new ScaledLabel();
            RemarksTextBox = new OverwriteTextBox();
            RemarksLabel = new ScaledLabel();
            TelephoneTextBox = new OverwriteTextBox();
            TelephoneLabel = new ScaledLabel();
            MobileTextBox = new OverwriteTextBox();
            MobileLabel = new ScaledLabel();
            EmailTextBox = new OverwriteTextBox();
            EmailLabel = new ScaledLabel();
            ContactTextBox = new OverwriteTextBox();
            ContactLabel = new ScaledLabel();
            FaxTextBox = new OverwriteTextBox();
            FaxLabel = new ScaledLabel();
            CreditPeriodUpDown = new ThemedNumericUpDown();
            CreditPeriodLabel = new ScaledLabel();
            CreditBaseComboBox = new StyledComboBox();
            CreditBaseLabel = new ScaledLabel();
            CreditPeriodExtLabel = new ScaledLabel();
            DiscountRateLabel = new ScaledLabel();
            DiscountRateNumericBox = new NumericTextBox();
            DiscountRateExtLabel = new ScaledLabel();
            Group1ComboBox = new StyledComboBox();
            Group1Label = new ScaledLabel();
            Group2ComboBox = new StyledComboBox();
            Group2Label = new ScaledLabel();
            Group3ComboBox = new StyledComboBox();
            Group3Label = new ScaledLabel();
            ConsolidationComboBox = new StyledComboBox();
            ConsolidationLabel = new ScaledLabel();
            InChargeNameTextBox = new OverwriteTextBox();
            InChargeNameLabel = new ScaledLabel();
            SearchStaffCodeButton = new ScalingButton();
            CreditLimitNumericBox = new NumericTextBox();
            CreditLimitLabel = new ScaledLabel();
            MultiCurrencyPanel.SuspendLayout();
            ((ISupportInitialize)CreditPeriodUpDown).BeginInit();
            SuspendLayout();
            // 
            // MultiCurrencyPanel
            // 
            MultiCurrencyPanel.WriteEnabledState(true);
            MultiCurrencyPanel.BackColor = SystemColors.Window;
            MultiCurrencyPanel.WriteEnabledBackColor(Color.FromArgb(255, 255, 255));
            MultiCurrencyPanel.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            MultiCurrencyPanel.Controls.Add(MultiCurrencyNoRadio);
            MultiCurrencyPanel.Controls.Add(MultiCurrencyYesRadio);
            MultiCurrencyPanel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            MultiCurrencyPanel.Location = new Point(551, 357);
            MultiCurrencyPanel.Margin = new System.Windows.Forms.Padding(2);
            MultiCurrencyPanel.Name = StringTable.CachedString2324();
            MultiCurrencyPanel.WriteStoredMarginY(50);
            MultiCurrencyPanel.WriteStoredMarginZ(0);
            MultiCurrencyPanel.Size = new Size(176, 22);
            MultiCurrencyPanel.TabIndex = 70;
            // 
            // MultiCurrencyNoRadio
            // 
            MultiCurrencyNoRadio.SetControlEnabled(true);
            MultiCurrencyNoRadio.SetScaleText(true);
            MultiCurrencyNoRadio.BackColor = SystemColors.Window;
            MultiCurrencyNoRadio.SetEnabledBackColor(Color.FromArgb(255, 255, 255));
            MultiCurrencyNoRadio.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            MultiCurrencyNoRadio.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            MultiCurrencyNoRadio.Location = new Point(92, 0);
            MultiCurrencyNoRadio.Margin = new System.Windows.Forms.Padding(2);
            MultiCurrencyNoRadio.Name = StringTable.CachedString2325();
            MultiCurrencyNoRadio.SetLeftInset(0);
            MultiCurrencyNoRadio.SetWidthInset(0);
            MultiCurrencyNoRadio.Size = new Size(80, 22);
            MultiCurrencyNoRadio.TabIndex = 74;
            MultiCurrencyNoRadio.TabStop = true;
            MultiCurrencyNoRadio.Text = StringTable.CachedString1119();
            MultiCurrencyNoRadio.SetStateKey(StringTable.GetText4());
            MultiCurrencyNoRadio.UseVisualStyleBackColor = true;
            // 
            // MultiCurrencyYesRadio
            // 
            MultiCurrencyYesRadio.SetControlEnabled(true);
            MultiCurrencyYesRadio.SetScaleText(true);
            MultiCurrencyYesRadio.BackColor = SystemColors.Window;
            MultiCurrencyYesRadio.SetEnabledBackColor(Color.FromArgb(255, 255, 255));
            MultiCurrencyYesRadio.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            MultiCurrencyYesRadio.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            MultiCurrencyYesRadio.Location = new Point(4, 0);
            MultiCurrencyYesRadio.Margin = new System.Windows.Forms.Padding(2);
            MultiCurrencyYesRadio.Name = StringTable.CachedString2326();
            MultiCurrencyYesRadio.SetLeftInset(0);
            MultiCurrencyYesRadio.SetWidthInset(0);
            MultiCurrencyYesRadio.Size = new Size(80, 22);
            MultiCurrencyYesRadio.TabIndex = 73;
            MultiCurrencyYesRadio.TabStop = true;
            MultiCurrencyYesRadio.Text = StringTable.CachedString1118();
            MultiCurrencyYesRadio.SetStateKey(StringTable.GetText4());
            MultiCurrencyYesRadio.UseVisualStyleBackColor = true;
            // 
            // MultiCurrencyGroup
            // 
            MultiCurrencyGroup.SetControlEnabled(true);
            MultiCurrencyGroup.BackColor = Color.FromArgb(255, 255, 255);
            MultiCurrencyGroup.SetEnabledBackColor(Color.FromArgb(255, 255, 255));
            MultiCurrencyGroup.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            MultiCurrencyGroup.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            MultiCurrencyGroup.ForeColor = SystemColors.WindowText;
            MultiCurrencyGroup.SetEnabledForeColor(SystemColors.WindowText);
            MultiCurrencyGroup.SetDisabledForeColor(SystemColors.WindowText);
            MultiCurrencyGroup.Location = new Point(549, 355);
            MultiCurrencyGroup.Margin = new System.Windows.Forms.Padding(2);
            MultiCurrencyGroup.MaxLength = 12;
            MultiCurrencyGroup.Name = StringTable.CachedString2327();
            MultiCurrencyGroup.SetLeftInset(50);
            MultiCurrencyGroup.SetWidthInset(0);
            MultiCurrencyGroup.Size = new Size(180, 26);
            MultiCurrencyGroup.TabIndex = 69;
            MultiCurrencyGroup.SetStateKey(StringTable.GetText4());
            MultiCurrencyGroup.WordWrap = false;
            // 
            // SearchAcctCodeButton
            // 
            SearchAcctCodeButton.Armed = true;
            SearchAcctCodeButton.ScalingEnabled = true;
            SearchAcctCodeButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            SearchAcctCodeButton.Image = (Image)AppResources.GetBitmap81();
            SearchAcctCodeButton.Location = new Point(299, 22);
            SearchAcctCodeButton.Margin = new System.Windows.Forms.Padding(2);
            SearchAcctCodeButton.Name = StringTable.CachedString2031();
            SearchAcctCodeButton.LeftOffset = 0;
            SearchAcctCodeButton.WidthOffset = 0;
            SearchAcctCodeButton.Size = new Size(22, 22);
            SearchAcctCodeButton.TabIndex = 63;
            SearchAcctCodeButton.TabStop = false;
            SearchAcctCodeButton.ToolTipText = StringTable.GetText4();
            SearchAcctCodeButton.UseVisualStyleBackColor = true;
            // 
            // NewButton
            // 
            NewButton.Armed = true;
            NewButton.ScalingEnabled = true;
            NewButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            NewButton.Location = new Point(997, 591);
            NewButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            NewButton.Name = StringTable.CachedString1972();
            NewButton.LeftOffset = 200;
            NewButton.WidthOffset = 0;
            NewButton.Size = new Size(110, 24);
            NewButton.TabIndex = 62;
            NewButton.TabStop = false;
            NewButton.Text = StringTable.CachedString1973();
            NewButton.ToolTipText = StringTable.GetText4();
            NewButton.UseVisualStyleBackColor = true;
            // 
            // EditButton
            // 
            EditButton.Armed = true;
            EditButton.ScalingEnabled = true;
            EditButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            EditButton.Location = new Point(769, 591);
            EditButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            EditButton.Name = StringTable.CachedString1974();
            EditButton.LeftOffset = 200;
            EditButton.WidthOffset = 0;
            EditButton.Size = new Size(110, 24);
            EditButton.TabIndex = 61;
            EditButton.TabStop = false;
            EditButton.Text = StringTable.CachedString1975();
            EditButton.ToolTipText = StringTable.GetText4();
            EditButton.UseVisualStyleBackColor = true;
            // 
            // DeleteButton
            // 
            DeleteButton.Armed = true;
            DeleteButton.ScalingEnabled = true;
            DeleteButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            DeleteButton.Location = new Point(883, 591);
            DeleteButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            DeleteButton.Name = StringTable.CachedString1976();
            DeleteButton.LeftOffset = 200;
            DeleteButton.WidthOffset = 0;
            DeleteButton.Size = new Size(110, 24);
            DeleteButton.TabIndex = 60;
            DeleteButton.TabStop = false;
            DeleteButton.Text = StringTable.CachedString1977();
            DeleteButton.ToolTipText = StringTable.GetText4();
            DeleteButton.UseVisualStyleBackColor = true;
            // 
            // NextButton
            // 
            NextButton.Armed = true;
            NextButton.ScalingEnabled = true;
            NextButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            NextButton.Location = new Point(125, 591);
            NextButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            NextButton.Name = StringTable.CachedString1978();
            NextButton.LeftOffset = 0;
            NextButton.WidthOffset = 0;
            NextButton.Size = new Size(110, 24);
            NextButton.TabIndex = 59;
            NextButton.TabStop = false;
            NextButton.Text = StringTable.CachedString1979();
            NextButton.ToolTipText = StringTable.GetText4();
            NextButton.UseVisualStyleBackColor = true;
            // 
            // PreviousButton
            // 
            PreviousButton.Armed = true;
            PreviousButton.ScalingEnabled = true;
            PreviousButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            PreviousButton.Location = new Point(11, 591);
            PreviousButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            PreviousButton.Name = StringTable.CachedString1980();
            PreviousButton.LeftOffset = 0;
            PreviousButton.WidthOffset = 0;
            PreviousButton.Size = new Size(110, 24);
            PreviousButton.TabIndex = 58;
            PreviousButton.TabStop = false;
            PreviousButton.Text = StringTable.CachedString1981();
            PreviousButton.ToolTipText = StringTable.GetText4();
            PreviousButton.UseVisualStyleBackColor = true;
            // 
            // CurrencyComboBox
            // 
            CurrencyComboBox.SetEnabled(true);
            CurrencyComboBox.BackColor = SystemColors.Window;
            CurrencyComboBox.SetNormalBackColor(SystemColors.Window);
            CurrencyComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            CurrencyComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            CurrencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            CurrencyComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CurrencyComboBox.ForeColor = SystemColors.WindowText;
            CurrencyComboBox.SetNormalForeColor(SystemColors.WindowText);
            CurrencyComboBox.SetDisabledForeColor(SystemColors.WindowText);
            CurrencyComboBox.FormattingEnabled = true;
            CurrencyComboBox.SetOwnerDrawEnabled(false);
            CurrencyComboBox.Location = new Point(175, 355);
            CurrencyComboBox.Margin = new System.Windows.Forms.Padding(2);
            CurrencyComboBox.Name = StringTable.CachedString2048();
            CurrencyComboBox.SetLeftOffset(0);
            CurrencyComboBox.SetWidthOffset(0);
            CurrencyComboBox.Size = new Size(90, 26);
            CurrencyComboBox.TabIndex = 53;
            CurrencyComboBox.SetStoredText(StringTable.GetText4());
            // 
            // CurrencyLabel
            // 
            CurrencyLabel.SetAppendTitleSuffix(true);
            CurrencyLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CurrencyLabel.Location = new Point(11, 358);
            CurrencyLabel.Margin = new System.Windows.Forms.Padding(2);
            CurrencyLabel.Name = StringTable.CachedString2049();
            CurrencyLabel.SetLeftOffset(0);
            CurrencyLabel.SetWidthOffset(0);
            CurrencyLabel.Size = new Size(160, 22);
            CurrencyLabel.TabIndex = 52;
            CurrencyLabel.Text = StringTable.CachedString2328();
            CurrencyLabel.SetHintText(StringTable.GetText4());
            // 
            // MultiCurrencyLabel
            // 
            MultiCurrencyLabel.SetAppendTitleSuffix(true);
            MultiCurrencyLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            MultiCurrencyLabel.Location = new Point(425, 358);
            MultiCurrencyLabel.Margin = new System.Windows.Forms.Padding(2);
            MultiCurrencyLabel.Name = StringTable.CachedString2329();
            MultiCurrencyLabel.SetLeftOffset(50);
            MultiCurrencyLabel.SetWidthOffset(0);
            MultiCurrencyLabel.Size = new Size(120, 22);
            MultiCurrencyLabel.TabIndex = 48;
            MultiCurrencyLabel.Text = StringTable.CachedString2330();
            MultiCurrencyLabel.TextAlign = ContentAlignment.TopRight;
            MultiCurrencyLabel.SetHintText(StringTable.GetText4());
            // 
            // AcctCNameTextBox
            // 
            AcctCNameTextBox.SetEditable(true);
            AcctCNameTextBox.BackColor = SystemColors.Window;
            AcctCNameTextBox.SetDefaultBackColor(SystemColors.Window);
            AcctCNameTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            AcctCNameTextBox.CharacterCasing = CharacterCasing.Upper;
            AcctCNameTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            AcctCNameTextBox.ForeColor = SystemColors.WindowText;
            AcctCNameTextBox.SetDefaultForeColor(SystemColors.WindowText);
            AcctCNameTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            AcctCNameTextBox.SetChangedSinceEnter(false);
            AcctCNameTextBox.Location = new Point(175, 82);
            AcctCNameTextBox.Margin = new System.Windows.Forms.Padding(2);
            AcctCNameTextBox.MaxLength = 50;
            AcctCNameTextBox.Name = StringTable.CachedString2331();
            AcctCNameTextBox.SetLastSelectionStart(0);
            AcctCNameTextBox.SetLastSelectionLength(0);
            AcctCNameTextBox.Size = new Size(500, 22);
            AcctCNameTextBox.TabIndex = 40;
            AcctCNameTextBox.SetStoredTag(StringTable.GetText4());
            AcctCNameTextBox.WordWrap = false;
            // 
            // AcctCNameLabel
            // 
            AcctCNameLabel.SetAppendTitleSuffix(true);
            AcctCNameLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            AcctCNameLabel.Location = new Point(11, 85);
            AcctCNameLabel.Margin = new System.Windows.Forms.Padding(2);
            AcctCNameLabel.Name = StringTable.CachedString2332();
            AcctCNameLabel.SetLeftOffset(0);
            AcctCNameLabel.SetWidthOffset(0);
            AcctCNameLabel.Size = new Size(160, 22);
            AcctCNameLabel.TabIndex = 39;
            AcctCNameLabel.Text = StringTable.CachedString2333();
            AcctCNameLabel.SetHintText(StringTable.GetText4());
            // 
            // AcctCodeTextBox
            // 
            AcctCodeTextBox.SetEditable(true);
            AcctCodeTextBox.BackColor = SystemColors.Window;
            AcctCodeTextBox.SetDefaultBackColor(SystemColors.Window);
            AcctCodeTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            AcctCodeTextBox.CharacterCasing = CharacterCasing.Upper;
            AcctCodeTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            AcctCodeTextBox.ForeColor = SystemColors.WindowText;
            AcctCodeTextBox.SetDefaultForeColor(SystemColors.WindowText);
            AcctCodeTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            AcctCodeTextBox.SetChangedSinceEnter(false);
            AcctCodeTextBox.Location = new Point(175, 22);
            AcctCodeTextBox.Margin = new System.Windows.Forms.Padding(2);
            AcctCodeTextBox.MaxLength = 12;
            AcctCodeTextBox.Name = StringTable.CachedString2003();
            AcctCodeTextBox.SetLastSelectionStart(0);
            AcctCodeTextBox.SetLastSelectionLength(0);
            AcctCodeTextBox.Size = new Size(120, 22);
            AcctCodeTextBox.TabIndex = 38;
            AcctCodeTextBox.SetStoredTag(StringTable.GetText4());
            AcctCodeTextBox.WordWrap = false;
            // 
            // AcctCodeLabel
            // 
            AcctCodeLabel.SetAppendTitleSuffix(true);
            AcctCodeLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            AcctCodeLabel.Location = new Point(11, 25);
            AcctCodeLabel.Margin = new System.Windows.Forms.Padding(2);
            AcctCodeLabel.Name = StringTable.CachedString2004();
            AcctCodeLabel.SetLeftOffset(0);
            AcctCodeLabel.SetWidthOffset(0);
            AcctCodeLabel.Size = new Size(160, 22);
            AcctCodeLabel.TabIndex = 37;
            AcctCodeLabel.Text = StringTable.CachedString2041();
            AcctCodeLabel.SetHintText(StringTable.GetText4());
            // 
            // AcctNameTextBox
            // 
            AcctNameTextBox.SetEditable(true);
            AcctNameTextBox.BackColor = SystemColors.Window;
            AcctNameTextBox.SetDefaultBackColor(SystemColors.Window);
            AcctNameTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            AcctNameTextBox.CharacterCasing = CharacterCasing.Upper;
            AcctNameTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            AcctNameTextBox.ForeColor = SystemColors.WindowText;
            AcctNameTextBox.SetDefaultForeColor(SystemColors.WindowText);
            AcctNameTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            AcctNameTextBox.SetChangedSinceEnter(false);
            AcctNameTextBox.Location = new Point(175, 52);
            AcctNameTextBox.Margin = new System.Windows.Forms.Padding(2);
            AcctNameTextBox.MaxLength = 50;
            AcctNameTextBox.Name = StringTable.CachedString2000();
            AcctNameTextBox.SetLastSelectionStart(0);
            AcctNameTextBox.SetLastSelectionLength(0);
            AcctNameTextBox.Size = new Size(500, 22);
            AcctNameTextBox.TabIndex = 36;
            AcctNameTextBox.SetStoredTag(StringTable.GetText4());
            AcctNameTextBox.WordWrap = false;
            // 
            // AcctNameLabel
            // 
            AcctNameLabel.SetAppendTitleSuffix(true);
            AcctNameLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            AcctNameLabel.Location = new Point(11, 55);
            AcctNameLabel.Margin = new System.Windows.Forms.Padding(2);
            AcctNameLabel.Name = StringTable.CachedString2001();
            AcctNameLabel.SetLeftOffset(0);
            AcctNameLabel.SetWidthOffset(0);
            AcctNameLabel.Size = new Size(160, 22);
            AcctNameLabel.TabIndex = 35;
            AcctNameLabel.Text = StringTable.CachedString2334();
            AcctNameLabel.SetHintText(StringTable.GetText4());
            // 
            // SaveButton
            // 
            SaveButton.Armed = true;
            SaveButton.ScalingEnabled = true;
            SaveButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            SaveButton.Location = new Point(1111, 591);
            SaveButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            SaveButton.Name = StringTable.CachedString1985();
            SaveButton.LeftOffset = 200;
            SaveButton.WidthOffset = 0;
            SaveButton.Size = new Size(110, 24);
            SaveButton.TabIndex = 33;
            SaveButton.TabStop = false;
            SaveButton.Text = StringTable.CachedString1986();
            SaveButton.ToolTipText = StringTable.GetText4();
            SaveButton.UseVisualStyleBackColor = true;
            // 
            // Address1TextBox
            // 
            Address1TextBox.SetEditable(true);
            Address1TextBox.BackColor = SystemColors.Window;
            Address1TextBox.SetDefaultBackColor(SystemColors.Window);
            Address1TextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            Address1TextBox.CharacterCasing = CharacterCasing.Upper;
            Address1TextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Address1TextBox.ForeColor = SystemColors.WindowText;
            Address1TextBox.SetDefaultForeColor(SystemColors.WindowText);
            Address1TextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            Address1TextBox.SetChangedSinceEnter(false);
            Address1TextBox.Location = new Point(175, 112);
            Address1TextBox.Margin = new System.Windows.Forms.Padding(2);
            Address1TextBox.MaxLength = 50;
            Address1TextBox.Name = StringTable.CachedString2335();
            Address1TextBox.SetLastSelectionStart(0);
            Address1TextBox.SetLastSelectionLength(0);
            Address1TextBox.Size = new Size(500, 22);
            Address1TextBox.TabIndex = 73;
            Address1TextBox.SetStoredTag(StringTable.GetText4());
            Address1TextBox.WordWrap = false;
            // 
            // AddressLabel
            // 
            AddressLabel.SetAppendTitleSuffix(true);
            AddressLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            AddressLabel.Location = new Point(11, 115);
            AddressLabel.Margin = new System.Windows.Forms.Padding(2);
            AddressLabel.Name = StringTable.CachedString2336();
            AddressLabel.SetLeftOffset(0);
            AddressLabel.SetWidthOffset(0);
            AddressLabel.Size = new Size(160, 22);
            AddressLabel.TabIndex = 72;
            AddressLabel.Text = StringTable.CachedString2337();
            AddressLabel.SetHintText(StringTable.GetText4());
            // 
            // Address2TextBox
            // 
            Address2TextBox.SetEditable(true);
            Address2TextBox.BackColor = SystemColors.Window;
            Address2TextBox.SetDefaultBackColor(SystemColors.Window);
            Address2TextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            Address2TextBox.CharacterCasing = CharacterCasing.Upper;
            Address2TextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Address2TextBox.ForeColor = SystemColors.WindowText;
            Address2TextBox.SetDefaultForeColor(SystemColors.WindowText);
            Address2TextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            Address2TextBox.SetChangedSinceEnter(false);
            Address2TextBox.Location = new Point(175, 133);
            Address2TextBox.Margin = new System.Windows.Forms.Padding(2);
            Address2TextBox.MaxLength = 50;
            Address2TextBox.Name = StringTable.CachedString2338();
            Address2TextBox.SetLastSelectionStart(0);
            Address2TextBox.SetLastSelectionLength(0);
            Address2TextBox.Size = new Size(500, 22);
            Address2TextBox.TabIndex = 74;
            Address2TextBox.SetStoredTag(StringTable.GetText4());
            Address2TextBox.WordWrap = false;
            // 
            // Address3TextBox
            // 
            Address3TextBox.SetEditable(true);
            Address3TextBox.BackColor = SystemColors.Window;
            Address3TextBox.SetDefaultBackColor(SystemColors.Window);
            Address3TextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            Address3TextBox.CharacterCasing = CharacterCasing.Upper;
            Address3TextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Address3TextBox.ForeColor = SystemColors.WindowText;
            Address3TextBox.SetDefaultForeColor(SystemColors.WindowText);
            Address3TextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            Address3TextBox.SetChangedSinceEnter(false);
            Address3TextBox.Location = new Point(175, 154);
            Address3TextBox.Margin = new System.Windows.Forms.Padding(2);
            Address3TextBox.MaxLength = 50;
            Address3TextBox.Name = StringTable.CachedString2339();
            Address3TextBox.SetLastSelectionStart(0);
            Address3TextBox.SetLastSelectionLength(0);
            Address3TextBox.Size = new Size(500, 22);
            Address3TextBox.TabIndex = 75;
            Address3TextBox.SetStoredTag(StringTable.GetText4());
            Address3TextBox.WordWrap = false;
            // 
            // Address4TextBox
            // 
            Address4TextBox.SetEditable(true);
            Address4TextBox.BackColor = SystemColors.Window;
            Address4TextBox.SetDefaultBackColor(SystemColors.Window);
            Address4TextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            Address4TextBox.CharacterCasing = CharacterCasing.Upper;
            Address4TextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Address4TextBox.ForeColor = SystemColors.WindowText;
            Address4TextBox.SetDefaultForeColor(SystemColors.WindowText);
            Address4TextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            Address4TextBox.SetChangedSinceEnter(false);
            Address4TextBox.Location = new Point(175, 175);
            Address4TextBox.Margin = new System.Windows.Forms.Padding(2);
            Address4TextBox.MaxLength = 50;
            Address4TextBox.Name = StringTable.CachedString2340();
            Address4TextBox.SetLastSelectionStart(0);
            Address4TextBox.SetLastSelectionLength(0);
            Address4TextBox.Size = new Size(500, 22);
            Address4TextBox.TabIndex = 76;
            Address4TextBox.SetStoredTag(StringTable.GetText4());
            Address4TextBox.WordWrap = false;
            // 
            // InChargeTextBox
            // 
            InChargeTextBox.SetEditable(true);
            InChargeTextBox.BackColor = SystemColors.Window;
            InChargeTextBox.SetDefaultBackColor(SystemColors.Window);
            InChargeTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            InChargeTextBox.CharacterCasing = CharacterCasing.Upper;
            InChargeTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            InChargeTextBox.ForeColor = SystemColors.WindowText;
            InChargeTextBox.SetDefaultForeColor(SystemColors.WindowText);
            InChargeTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            InChargeTextBox.SetChangedSinceEnter(false);
            InChargeTextBox.Location = new Point(175, 295);
            InChargeTextBox.Margin = new System.Windows.Forms.Padding(2);
            InChargeTextBox.MaxLength = 12;
            InChargeTextBox.Name = StringTable.CachedString2058();
            InChargeTextBox.SetLastSelectionStart(0);
            InChargeTextBox.SetLastSelectionLength(0);
            InChargeTextBox.Size = new Size(120, 22);
            InChargeTextBox.TabIndex = 78;
            InChargeTextBox.SetStoredTag(StringTable.GetText4());
            InChargeTextBox.WordWrap = false;
            // 
            // InChargeLabel
            // 
            InChargeLabel.SetAppendTitleSuffix(true);
            InChargeLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            InChargeLabel.Location = new Point(11, 298);
            InChargeLabel.Margin = new System.Windows.Forms.Padding(2);
            InChargeLabel.Name = StringTable.CachedString2059();
            InChargeLabel.SetLeftOffset(0);
            InChargeLabel.SetWidthOffset(0);
            InChargeLabel.Size = new Size(160, 22);
            InChargeLabel.TabIndex = 77;
            InChargeLabel.Text = StringTable.CachedString2060();
            InChargeLabel.SetHintText(StringTable.GetText4());
            // 
            // RemarksTextBox
            // 
            RemarksTextBox.SetEditable(true);
            RemarksTextBox.BackColor = SystemColors.Window;
            RemarksTextBox.SetDefaultBackColor(SystemColors.Window);
            RemarksTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            RemarksTextBox.CharacterCasing = CharacterCasing.Upper;
            RemarksTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            RemarksTextBox.ForeColor = SystemColors.WindowText;
            RemarksTextBox.SetDefaultForeColor(SystemColors.WindowText);
            RemarksTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            RemarksTextBox.SetChangedSinceEnter(false);
            RemarksTextBox.Location = new Point(175, 325);
            RemarksTextBox.Margin = new System.Windows.Forms.Padding(2);
            RemarksTextBox.MaxLength = 50;
            RemarksTextBox.Name = StringTable.CachedString2341();
            RemarksTextBox.SetLastSelectionStart(0);
            RemarksTextBox.SetLastSelectionLength(0);
            RemarksTextBox.Size = new Size(500, 22);
            RemarksTextBox.TabIndex = 82;
            RemarksTextBox.SetStoredTag(StringTable.GetText4());
            RemarksTextBox.WordWrap = false;
            // 
            // RemarksLabel
            // 
            RemarksLabel.SetAppendTitleSuffix(true);
            RemarksLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            RemarksLabel.Location = new Point(11, 328);
            RemarksLabel.Margin = new System.Windows.Forms.Padding(2);
            RemarksLabel.Name = StringTable.CachedString2342();
            RemarksLabel.SetLeftOffset(0);
            RemarksLabel.SetWidthOffset(0);
            RemarksLabel.Size = new Size(160, 22);
            RemarksLabel.TabIndex = 81;
            RemarksLabel.Text = StringTable.CachedString2343();
            RemarksLabel.SetHintText(StringTable.GetText4());
            // 
            // TelephoneTextBox
            // 
            TelephoneTextBox.SetEditable(true);
            TelephoneTextBox.BackColor = SystemColors.Window;
            TelephoneTextBox.SetDefaultBackColor(SystemColors.Window);
            TelephoneTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            TelephoneTextBox.CharacterCasing = CharacterCasing.Upper;
            TelephoneTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TelephoneTextBox.ForeColor = SystemColors.WindowText;
            TelephoneTextBox.SetDefaultForeColor(SystemColors.WindowText);
            TelephoneTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            TelephoneTextBox.SetChangedSinceEnter(false);
            TelephoneTextBox.Location = new Point(175, 205);
            TelephoneTextBox.Margin = new System.Windows.Forms.Padding(2);
            TelephoneTextBox.MaxLength = 25;
            TelephoneTextBox.Name = StringTable.CachedString2344();
            TelephoneTextBox.SetLastSelectionStart(0);
            TelephoneTextBox.SetLastSelectionLength(65);
            TelephoneTextBox.Size = new Size(225, 22);
            TelephoneTextBox.TabIndex = 84;
            TelephoneTextBox.SetStoredTag(StringTable.GetText4());
            TelephoneTextBox.WordWrap = false;
            // 
            // TelephoneLabel
            // 
            TelephoneLabel.SetAppendTitleSuffix(true);
            TelephoneLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TelephoneLabel.Location = new Point(11, 208);
            TelephoneLabel.Margin = new System.Windows.Forms.Padding(2);
            TelephoneLabel.Name = StringTable.CachedString2345();
            TelephoneLabel.SetLeftOffset(0);
            TelephoneLabel.SetWidthOffset(0);
            TelephoneLabel.Size = new Size(160, 22);
            TelephoneLabel.TabIndex = 83;
            TelephoneLabel.Text = StringTable.CachedString2346();
            TelephoneLabel.SetHintText(StringTable.GetText4());
            // 
            // MobileTextBox
            // 
            MobileTextBox.SetEditable(true);
            MobileTextBox.BackColor = SystemColors.Window;
            MobileTextBox.SetDefaultBackColor(SystemColors.Window);
            MobileTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            MobileTextBox.CharacterCasing = CharacterCasing.Upper;
            MobileTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            MobileTextBox.ForeColor = SystemColors.WindowText;
            MobileTextBox.SetDefaultForeColor(SystemColors.WindowText);
            MobileTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            MobileTextBox.SetChangedSinceEnter(false);
            MobileTextBox.Location = new Point(549, 205);
            MobileTextBox.Margin = new System.Windows.Forms.Padding(2);
            MobileTextBox.MaxLength = 25;
            MobileTextBox.Name = StringTable.CachedString2347();
            MobileTextBox.SetLastSelectionStart(50);
            MobileTextBox.SetLastSelectionLength(35);
            MobileTextBox.Size = new Size(225, 22);
            MobileTextBox.TabIndex = 86;
            MobileTextBox.SetStoredTag(StringTable.GetText4());
            MobileTextBox.WordWrap = false;
            // 
            // MobileLabel
            // 
            MobileLabel.SetAppendTitleSuffix(true);
            MobileLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            MobileLabel.Location = new Point(425, 208);
            MobileLabel.Margin = new System.Windows.Forms.Padding(2);
            MobileLabel.Name = StringTable.CachedString2348();
            MobileLabel.SetLeftOffset(50);
            MobileLabel.SetWidthOffset(0);
            MobileLabel.Size = new Size(120, 22);
            MobileLabel.TabIndex = 85;
            MobileLabel.Text = StringTable.CachedString2349();
            MobileLabel.TextAlign = ContentAlignment.TopRight;
            MobileLabel.SetHintText(StringTable.GetText4());
            // 
            // EmailTextBox
            // 
            EmailTextBox.SetEditable(true);
            EmailTextBox.BackColor = SystemColors.Window;
            EmailTextBox.SetDefaultBackColor(SystemColors.Window);
            EmailTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            EmailTextBox.CharacterCasing = CharacterCasing.Upper;
            EmailTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            EmailTextBox.ForeColor = SystemColors.WindowText;
            EmailTextBox.SetDefaultForeColor(SystemColors.WindowText);
            EmailTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            EmailTextBox.SetChangedSinceEnter(false);
            EmailTextBox.Location = new Point(175, 235);
            EmailTextBox.Margin = new System.Windows.Forms.Padding(2);
            EmailTextBox.MaxLength = 50;
            EmailTextBox.Name = StringTable.CachedString2350();
            EmailTextBox.SetLastSelectionStart(0);
            EmailTextBox.SetLastSelectionLength(0);
            EmailTextBox.Size = new Size(500, 22);
            EmailTextBox.TabIndex = 88;
            EmailTextBox.SetStoredTag(StringTable.GetText4());
            EmailTextBox.WordWrap = false;
            // 
            // EmailLabel
            // 
            EmailLabel.SetAppendTitleSuffix(true);
            EmailLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            EmailLabel.Location = new Point(11, 238);
            EmailLabel.Margin = new System.Windows.Forms.Padding(2);
            EmailLabel.Name = StringTable.CachedString2351();
            EmailLabel.SetLeftOffset(0);
            EmailLabel.SetWidthOffset(0);
            EmailLabel.Size = new Size(160, 22);
            EmailLabel.TabIndex = 87;
            EmailLabel.Text = StringTable.CachedString2352();
            EmailLabel.SetHintText(StringTable.GetText4());
            // 
            // ContactTextBox
            // 
            ContactTextBox.SetEditable(true);
            ContactTextBox.BackColor = SystemColors.Window;
            ContactTextBox.SetDefaultBackColor(SystemColors.Window);
            ContactTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            ContactTextBox.CharacterCasing = CharacterCasing.Upper;
            ContactTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ContactTextBox.ForeColor = SystemColors.WindowText;
            ContactTextBox.SetDefaultForeColor(SystemColors.WindowText);
            ContactTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            ContactTextBox.SetChangedSinceEnter(false);
            ContactTextBox.Location = new Point(175, 265);
            ContactTextBox.Margin = new System.Windows.Forms.Padding(2);
            ContactTextBox.MaxLength = 50;
            ContactTextBox.Name = StringTable.CachedString2353();
            ContactTextBox.SetLastSelectionStart(0);
            ContactTextBox.SetLastSelectionLength(0);
            ContactTextBox.Size = new Size(500, 22);
            ContactTextBox.TabIndex = 90;
            ContactTextBox.SetStoredTag(StringTable.GetText4());
            ContactTextBox.WordWrap = false;
            // 
            // ContactLabel
            // 
            ContactLabel.SetAppendTitleSuffix(true);
            ContactLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ContactLabel.Location = new Point(11, 268);
            ContactLabel.Margin = new System.Windows.Forms.Padding(2);
            ContactLabel.Name = StringTable.CachedString2354();
            ContactLabel.SetLeftOffset(0);
            ContactLabel.SetWidthOffset(0);
            ContactLabel.Size = new Size(160, 22);
            ContactLabel.TabIndex = 89;
            ContactLabel.Text = StringTable.CachedString2355();
            ContactLabel.SetHintText(StringTable.GetText4());
            // 
            // FaxTextBox
            // 
            FaxTextBox.SetEditable(true);
            FaxTextBox.BackColor = SystemColors.Window;
            FaxTextBox.SetDefaultBackColor(SystemColors.Window);
            FaxTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            FaxTextBox.CharacterCasing = CharacterCasing.Upper;
            FaxTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FaxTextBox.ForeColor = SystemColors.WindowText;
            FaxTextBox.SetDefaultForeColor(SystemColors.WindowText);
            FaxTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            FaxTextBox.SetChangedSinceEnter(false);
            FaxTextBox.Location = new Point(923, 205);
            FaxTextBox.Margin = new System.Windows.Forms.Padding(2);
            FaxTextBox.MaxLength = 25;
            FaxTextBox.Name = StringTable.CachedString2356();
            FaxTextBox.SetLastSelectionStart(100);
            FaxTextBox.SetLastSelectionLength(35);
            FaxTextBox.Size = new Size(225, 22);
            FaxTextBox.TabIndex = 92;
            FaxTextBox.SetStoredTag(StringTable.GetText4());
            FaxTextBox.WordWrap = false;
            // 
            // FaxLabel
            // 
            FaxLabel.SetAppendTitleSuffix(true);
            FaxLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FaxLabel.Location = new Point(799, 208);
            FaxLabel.Margin = new System.Windows.Forms.Padding(2);
            FaxLabel.Name = StringTable.CachedString2357();
            FaxLabel.SetLeftOffset(100);
            FaxLabel.SetWidthOffset(0);
            FaxLabel.Size = new Size(120, 22);
            FaxLabel.TabIndex = 91;
            FaxLabel.Text = StringTable.CachedString2358();
            FaxLabel.TextAlign = ContentAlignment.TopRight;
            FaxLabel.SetHintText(StringTable.GetText4());
            // 
            // CreditPeriodUpDown
            // 
            CreditPeriodUpDown.WriteEnabledState(true);
            CreditPeriodUpDown.BackColor = Color.FromArgb(255, 255, 255);
            CreditPeriodUpDown.WriteEnabledBackColor(Color.FromArgb(255, 255, 255));
            CreditPeriodUpDown.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            CreditPeriodUpDown.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CreditPeriodUpDown.ForeColor = SystemColors.WindowText;
            CreditPeriodUpDown.WriteEnabledForeColor(SystemColors.WindowText);
            CreditPeriodUpDown.WriteDisabledForeColor(SystemColors.WindowText);
            CreditPeriodUpDown.WriteColorsCustomized(false);
            CreditPeriodUpDown.Location = new Point(175, 389);
            CreditPeriodUpDown.Margin = new System.Windows.Forms.Padding(2);
            CreditPeriodUpDown.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            CreditPeriodUpDown.Name = StringTable.CachedString2359();
            CreditPeriodUpDown.WriteStoredOffsetX(0);
            CreditPeriodUpDown.WriteStoredOffsetY(0);
            CreditPeriodUpDown.Size = new Size(90, 25);
            CreditPeriodUpDown.TabIndex = 93;
            CreditPeriodUpDown.WriteTag(StringTable.GetText4());
            // 
            // CreditPeriodLabel
            // 
            CreditPeriodLabel.SetAppendTitleSuffix(true);
            CreditPeriodLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CreditPeriodLabel.Location = new Point(11, 392);
            CreditPeriodLabel.Margin = new System.Windows.Forms.Padding(2);
            CreditPeriodLabel.Name = StringTable.CachedString2360();
            CreditPeriodLabel.SetLeftOffset(0);
            CreditPeriodLabel.SetWidthOffset(0);
            CreditPeriodLabel.Size = new Size(160, 22);
            CreditPeriodLabel.TabIndex = 94;
            CreditPeriodLabel.Text = StringTable.CachedString2361();
            CreditPeriodLabel.SetHintText(StringTable.GetText4());
            // 
            // CreditBaseComboBox
            // 
            CreditBaseComboBox.SetEnabled(true);
            CreditBaseComboBox.BackColor = SystemColors.Window;
            CreditBaseComboBox.SetNormalBackColor(SystemColors.Window);
            CreditBaseComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            CreditBaseComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            CreditBaseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            CreditBaseComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CreditBaseComboBox.ForeColor = SystemColors.WindowText;
            CreditBaseComboBox.SetNormalForeColor(SystemColors.WindowText);
            CreditBaseComboBox.SetDisabledForeColor(SystemColors.WindowText);
            CreditBaseComboBox.FormattingEnabled = true;
            CreditBaseComboBox.SetOwnerDrawEnabled(false);
            CreditBaseComboBox.Location = new Point(549, 389);
            CreditBaseComboBox.Margin = new System.Windows.Forms.Padding(2);
            CreditBaseComboBox.Name = StringTable.CachedString2362();
            CreditBaseComboBox.SetLeftOffset(50);
            CreditBaseComboBox.SetWidthOffset(20);
            CreditBaseComboBox.Size = new Size(180, 26);
            CreditBaseComboBox.TabIndex = 96;
            CreditBaseComboBox.SetStoredText(StringTable.GetText4());
            // 
            // CreditBaseLabel
            // 
            CreditBaseLabel.SetAppendTitleSuffix(true);
            CreditBaseLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CreditBaseLabel.Location = new Point(425, 392);
            CreditBaseLabel.Margin = new System.Windows.Forms.Padding(2);
            CreditBaseLabel.Name = StringTable.CachedString2363();
            CreditBaseLabel.SetLeftOffset(50);
            CreditBaseLabel.SetWidthOffset(0);
            CreditBaseLabel.Size = new Size(120, 22);
            CreditBaseLabel.TabIndex = 95;
            CreditBaseLabel.Text = StringTable.CachedString2364();
            CreditBaseLabel.TextAlign = ContentAlignment.TopRight;
            CreditBaseLabel.SetHintText(StringTable.GetText4());
            // 
            // CreditPeriodExtLabel
            // 
            CreditPeriodExtLabel.SetAppendTitleSuffix(true);
            CreditPeriodExtLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CreditPeriodExtLabel.Location = new Point(269, 392);
            CreditPeriodExtLabel.Margin = new System.Windows.Forms.Padding(2);
            CreditPeriodExtLabel.Name = StringTable.CachedString2365();
            CreditPeriodExtLabel.SetLeftOffset(0);
            CreditPeriodExtLabel.SetWidthOffset(0);
            CreditPeriodExtLabel.Size = new Size(80, 22);
            CreditPeriodExtLabel.TabIndex = 97;
            CreditPeriodExtLabel.Text = StringTable.CachedString2366();
            CreditPeriodExtLabel.SetHintText(StringTable.GetText4());
            // 
            // DiscountRateLabel
            // 
            DiscountRateLabel.SetAppendTitleSuffix(true);
            DiscountRateLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            DiscountRateLabel.Location = new Point(425, 426);
            DiscountRateLabel.Margin = new System.Windows.Forms.Padding(2);
            DiscountRateLabel.Name = StringTable.CachedString2367();
            DiscountRateLabel.SetLeftOffset(50);
            DiscountRateLabel.SetWidthOffset(0);
            DiscountRateLabel.Size = new Size(120, 22);
            DiscountRateLabel.TabIndex = 98;
            DiscountRateLabel.Text = StringTable.CachedString2368();
            DiscountRateLabel.TextAlign = ContentAlignment.TopRight;
            DiscountRateLabel.SetHintText(StringTable.GetText4());
            // 
            // DiscountRateNumericBox
            // 
            DiscountRateNumericBox.SetAllowNegative(false);
            DiscountRateNumericBox.SetActive(true);
            DiscountRateNumericBox.BackColor = SystemColors.Window;
            DiscountRateNumericBox.SetEnabledBackColor(SystemColors.Window);
            DiscountRateNumericBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            DiscountRateNumericBox.SetAutoFormat(true);
            DiscountRateNumericBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            DiscountRateNumericBox.ForeColor = SystemColors.WindowText;
            DiscountRateNumericBox.SetEnabledForeColor(SystemColors.WindowText);
            DiscountRateNumericBox.SetDisabledForeColor(SystemColors.WindowText);
            DiscountRateNumericBox.SetIsLocked(false);
            DiscountRateNumericBox.Location = new Point(549, 423);
            DiscountRateNumericBox.Margin = new System.Windows.Forms.Padding(2);
            DiscountRateNumericBox.SetDecimalPlaces(3);
            DiscountRateNumericBox.MaxLength = 6;
            DiscountRateNumericBox.Name = StringTable.CachedString2369();
            DiscountRateNumericBox.SetLeftOffset(50);
            DiscountRateNumericBox.SetWidthOffset(0);
            DiscountRateNumericBox.Size = new Size(60, 22);
            DiscountRateNumericBox.TabIndex = 100;
            DiscountRateNumericBox.TextAlign = HorizontalAlignment.Right;
            DiscountRateNumericBox.SetUserTag(StringTable.GetText4());
            DiscountRateNumericBox.SetValue(new decimal(new int[4]));
            DiscountRateNumericBox.WordWrap = false;
            // 
            // DiscountRateExtLabel
            // 
            DiscountRateExtLabel.SetAppendTitleSuffix(true);
            DiscountRateExtLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            DiscountRateExtLabel.Location = new Point(615, 426);
            DiscountRateExtLabel.Margin = new System.Windows.Forms.Padding(2);
            DiscountRateExtLabel.Name = StringTable.CachedString2370();
            DiscountRateExtLabel.SetLeftOffset(50);
            DiscountRateExtLabel.SetWidthOffset(0);
            DiscountRateExtLabel.Size = new Size(40, 22);
            DiscountRateExtLabel.TabIndex = 101;
            DiscountRateExtLabel.Text = StringTable.CachedString2371();
            DiscountRateExtLabel.SetHintText(StringTable.GetText4());
            // 
            // Group1ComboBox
            // 
            Group1ComboBox.SetEnabled(true);
            Group1ComboBox.BackColor = SystemColors.Window;
            Group1ComboBox.SetNormalBackColor(SystemColors.Window);
            Group1ComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            Group1ComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            Group1ComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Group1ComboBox.ForeColor = SystemColors.WindowText;
            Group1ComboBox.SetNormalForeColor(SystemColors.WindowText);
            Group1ComboBox.SetDisabledForeColor(SystemColors.WindowText);
            Group1ComboBox.FormattingEnabled = true;
            Group1ComboBox.SetOwnerDrawEnabled(false);
            Group1ComboBox.Location = new Point(175, 453);
            Group1ComboBox.Margin = new System.Windows.Forms.Padding(2);
            Group1ComboBox.MaxLength = 12;
            Group1ComboBox.Name = StringTable.CachedString2278();
            Group1ComboBox.SetLeftOffset(0);
            Group1ComboBox.SetWidthOffset(20);
            Group1ComboBox.Size = new Size(180, 26);
            Group1ComboBox.TabIndex = 103;
            Group1ComboBox.SetStoredText(StringTable.GetText4());
            // 
            // Group1Label
            // 
            Group1Label.SetAppendTitleSuffix(true);
            Group1Label.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Group1Label.Location = new Point(11, 456);
            Group1Label.Margin = new System.Windows.Forms.Padding(2);
            Group1Label.Name = StringTable.CachedString2279();
            Group1Label.SetLeftOffset(0);
            Group1Label.SetWidthOffset(0);
            Group1Label.Size = new Size(160, 22);
            Group1Label.TabIndex = 102;
            Group1Label.Text = StringTable.CachedString2280();
            Group1Label.SetHintText(StringTable.GetText4());
            // 
            // Group2ComboBox
            // 
            Group2ComboBox.SetEnabled(true);
            Group2ComboBox.BackColor = SystemColors.Window;
            Group2ComboBox.SetNormalBackColor(SystemColors.Window);
            Group2ComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            Group2ComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            Group2ComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Group2ComboBox.ForeColor = SystemColors.WindowText;
            Group2ComboBox.SetNormalForeColor(SystemColors.WindowText);
            Group2ComboBox.SetDisabledForeColor(SystemColors.WindowText);
            Group2ComboBox.FormattingEnabled = true;
            Group2ComboBox.SetOwnerDrawEnabled(false);
            Group2ComboBox.Location = new Point(549, 453);
            Group2ComboBox.Margin = new System.Windows.Forms.Padding(2);
            Group2ComboBox.MaxLength = 12;
            Group2ComboBox.Name = StringTable.CachedString2275();
            Group2ComboBox.SetLeftOffset(50);
            Group2ComboBox.SetWidthOffset(20);
            Group2ComboBox.Size = new Size(180, 26);
            Group2ComboBox.TabIndex = 105;
            Group2ComboBox.SetStoredText(StringTable.GetText4());
            // 
            // Group2Label
            // 
            Group2Label.SetAppendTitleSuffix(true);
            Group2Label.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Group2Label.Location = new Point(425, 456);
            Group2Label.Margin = new System.Windows.Forms.Padding(2);
            Group2Label.Name = StringTable.CachedString2276();
            Group2Label.SetLeftOffset(50);
            Group2Label.SetWidthOffset(0);
            Group2Label.Size = new Size(120, 22);
            Group2Label.TabIndex = 104;
            Group2Label.Text = StringTable.CachedString2277();
            Group2Label.TextAlign = ContentAlignment.TopRight;
            Group2Label.SetHintText(StringTable.GetText4());
            // 
            // Group3ComboBox
            // 
            Group3ComboBox.SetEnabled(true);
            Group3ComboBox.BackColor = SystemColors.Window;
            Group3ComboBox.SetNormalBackColor(SystemColors.Window);
            Group3ComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            Group3ComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            Group3ComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Group3ComboBox.ForeColor = SystemColors.WindowText;
            Group3ComboBox.SetNormalForeColor(SystemColors.WindowText);
            Group3ComboBox.SetDisabledForeColor(SystemColors.WindowText);
            Group3ComboBox.FormattingEnabled = true;
            Group3ComboBox.SetOwnerDrawEnabled(false);
            Group3ComboBox.Location = new Point(923, 453);
            Group3ComboBox.Margin = new System.Windows.Forms.Padding(2);
            Group3ComboBox.MaxLength = 12;
            Group3ComboBox.Name = StringTable.CachedString2272();
            Group3ComboBox.SetLeftOffset(100);
            Group3ComboBox.SetWidthOffset(0);
            Group3ComboBox.Size = new Size(180, 26);
            Group3ComboBox.TabIndex = 107;
            Group3ComboBox.SetStoredText(StringTable.GetText4());
            // 
            // Group3Label
            // 
            Group3Label.SetAppendTitleSuffix(true);
            Group3Label.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Group3Label.Location = new Point(799, 456);
            Group3Label.Margin = new System.Windows.Forms.Padding(2);
            Group3Label.Name = StringTable.CachedString2273();
            Group3Label.SetLeftOffset(100);
            Group3Label.SetWidthOffset(0);
            Group3Label.Size = new Size(120, 22);
            Group3Label.TabIndex = 106;
            Group3Label.Text = StringTable.CachedString2274();
            Group3Label.TextAlign = ContentAlignment.TopRight;
            Group3Label.SetHintText(StringTable.GetText4());
            // 
            // ConsolidationComboBox
            // 
            ConsolidationComboBox.SetEnabled(true);
            ConsolidationComboBox.BackColor = SystemColors.Window;
            ConsolidationComboBox.SetNormalBackColor(SystemColors.Window);
            ConsolidationComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            ConsolidationComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            ConsolidationComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ConsolidationComboBox.ForeColor = SystemColors.WindowText;
            ConsolidationComboBox.SetNormalForeColor(SystemColors.WindowText);
            ConsolidationComboBox.SetDisabledForeColor(SystemColors.WindowText);
            ConsolidationComboBox.FormattingEnabled = true;
            ConsolidationComboBox.SetOwnerDrawEnabled(false);
            ConsolidationComboBox.Location = new Point(175, 487);
            ConsolidationComboBox.Margin = new System.Windows.Forms.Padding(2);
            ConsolidationComboBox.Name = StringTable.CachedString2372();
            ConsolidationComboBox.SetLeftOffset(0);
            ConsolidationComboBox.SetWidthOffset(20);
            ConsolidationComboBox.Size = new Size(180, 26);
            ConsolidationComboBox.TabIndex = 109;
            ConsolidationComboBox.SetStoredText(StringTable.GetText4());
            // 
            // ConsolidationLabel
            // 
            ConsolidationLabel.SetAppendTitleSuffix(true);
            ConsolidationLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ConsolidationLabel.Location = new Point(11, 490);
            ConsolidationLabel.Margin = new System.Windows.Forms.Padding(2);
            ConsolidationLabel.Name = StringTable.CachedString2373();
            ConsolidationLabel.SetLeftOffset(0);
            ConsolidationLabel.SetWidthOffset(0);
            ConsolidationLabel.Size = new Size(160, 22);
            ConsolidationLabel.TabIndex = 108;
            ConsolidationLabel.Text = StringTable.CachedString2374();
            ConsolidationLabel.SetHintText(StringTable.GetText4());
            // 
            // InChargeNameTextBox
            // 
            InChargeNameTextBox.SetEditable(true);
            InChargeNameTextBox.BackColor = SystemColors.Window;
            InChargeNameTextBox.SetDefaultBackColor(SystemColors.Window);
            InChargeNameTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            InChargeNameTextBox.CharacterCasing = CharacterCasing.Upper;
            InChargeNameTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            InChargeNameTextBox.ForeColor = SystemColors.WindowText;
            InChargeNameTextBox.SetDefaultForeColor(SystemColors.WindowText);
            InChargeNameTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            InChargeNameTextBox.SetChangedSinceEnter(false);
            InChargeNameTextBox.Location = new Point(549, 295);
            InChargeNameTextBox.Margin = new System.Windows.Forms.Padding(2);
            InChargeNameTextBox.MaxLength = 0;
            InChargeNameTextBox.Name = StringTable.CachedString2055();
            InChargeNameTextBox.SetLastSelectionStart(50);
            InChargeNameTextBox.SetLastSelectionLength(0);
            InChargeNameTextBox.Size = new Size(500, 22);
            InChargeNameTextBox.TabIndex = 111;
            InChargeNameTextBox.SetStoredTag(StringTable.GetText4());
            InChargeNameTextBox.WordWrap = false;
            // 
            // InChargeNameLabel
            // 
            InChargeNameLabel.SetAppendTitleSuffix(true);
            InChargeNameLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            InChargeNameLabel.Location = new Point(425, 298);
            InChargeNameLabel.Margin = new System.Windows.Forms.Padding(2);
            InChargeNameLabel.Name = StringTable.CachedString2056();
            InChargeNameLabel.SetLeftOffset(50);
            InChargeNameLabel.SetWidthOffset(0);
            InChargeNameLabel.Size = new Size(120, 22);
            InChargeNameLabel.TabIndex = 110;
            InChargeNameLabel.Text = StringTable.CachedString2375();
            InChargeNameLabel.TextAlign = ContentAlignment.TopRight;
            InChargeNameLabel.SetHintText(StringTable.GetText4());
            // 
            // SearchStaffCodeButton
            // 
            SearchStaffCodeButton.Armed = true;
            SearchStaffCodeButton.ScalingEnabled = true;
            SearchStaffCodeButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            SearchStaffCodeButton.Image = (Image)AppResources.GetBitmap81();
            SearchStaffCodeButton.Location = new Point(299, 295);
            SearchStaffCodeButton.Margin = new System.Windows.Forms.Padding(2);
            SearchStaffCodeButton.Name = StringTable.CachedString2054();
            SearchStaffCodeButton.LeftOffset = 0;
            SearchStaffCodeButton.WidthOffset = 0;
            SearchStaffCodeButton.Size = new Size(22, 22);
            SearchStaffCodeButton.TabIndex = 112;
            SearchStaffCodeButton.TabStop = false;
            SearchStaffCodeButton.ToolTipText = StringTable.GetText4();
            SearchStaffCodeButton.UseVisualStyleBackColor = true;
            // 
            // CreditLimitNumericBox
            // 
            CreditLimitNumericBox.SetAllowNegative(false);
            CreditLimitNumericBox.SetActive(true);
            CreditLimitNumericBox.BackColor = SystemColors.Window;
            CreditLimitNumericBox.SetEnabledBackColor(SystemColors.Window);
            CreditLimitNumericBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            CreditLimitNumericBox.SetAutoFormat(true);
            CreditLimitNumericBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CreditLimitNumericBox.ForeColor = SystemColors.WindowText;
            CreditLimitNumericBox.SetEnabledForeColor(SystemColors.WindowText);
            CreditLimitNumericBox.SetDisabledForeColor(SystemColors.WindowText);
            CreditLimitNumericBox.SetIsLocked(false);
            CreditLimitNumericBox.Location = new Point(175, 423);
            CreditLimitNumericBox.Margin = new System.Windows.Forms.Padding(2);
            CreditLimitNumericBox.SetDecimalPlaces(2);
            CreditLimitNumericBox.MaxLength = 14;
            CreditLimitNumericBox.Name = StringTable.CachedString2376();
            CreditLimitNumericBox.SetLeftOffset(0);
            CreditLimitNumericBox.SetWidthOffset(0);
            CreditLimitNumericBox.Size = new Size(120, 22);
            CreditLimitNumericBox.TabIndex = 114;
            CreditLimitNumericBox.TextAlign = HorizontalAlignment.Right;
            CreditLimitNumericBox.SetUserTag(StringTable.GetText4());
            CreditLimitNumericBox.SetValue(new decimal(new int[4]));
            CreditLimitNumericBox.WordWrap = false;
            // 
            // CreditLimitLabel
            // 
            CreditLimitLabel.SetAppendTitleSuffix(true);
            CreditLimitLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CreditLimitLabel.Location = new Point(11, 426);
            CreditLimitLabel.Margin = new System.Windows.Forms.Padding(2);
            CreditLimitLabel.Name = StringTable.CachedString2377();
            CreditLimitLabel.SetLeftOffset(0);
            CreditLimitLabel.SetWidthOffset(0);
            CreditLimitLabel.Size = new Size(160, 22);
            CreditLimitLabel.TabIndex = 113;
            CreditLimitLabel.Text = StringTable.CachedString2378();
            CreditLimitLabel.SetHintText(StringTable.GetText4());
            // 
            // AccountEditForm
            // 
            Controls.Add(CreditLimitNumericBox);
            Controls.Add(CreditLimitLabel);
            Controls.Add(SearchStaffCodeButton);
            Controls.Add(InChargeNameTextBox);
            Controls.Add(InChargeNameLabel);
            Controls.Add(ConsolidationComboBox);
            Controls.Add(ConsolidationLabel);
            Controls.Add(Group3ComboBox);
            Controls.Add(Group3Label);
            Controls.Add(Group2ComboBox);
            Controls.Add(Group2Label);
            Controls.Add(Group1ComboBox);
            Controls.Add(Group1Label);
            Controls.Add(DiscountRateExtLabel);
            Controls.Add(DiscountRateNumericBox);
            Controls.Add(DiscountRateLabel);
            Controls.Add(CreditPeriodExtLabel);
            Controls.Add(CreditBaseComboBox);
            Controls.Add(CreditBaseLabel);
            Controls.Add(CreditPeriodLabel);
            Controls.Add(CreditPeriodUpDown);
            Controls.Add(FaxTextBox);
            Controls.Add(FaxLabel);
            Controls.Add(ContactTextBox);
            Controls.Add(ContactLabel);
            Controls.Add(EmailTextBox);
            Controls.Add(EmailLabel);
            Controls.Add(MobileTextBox);
            Controls.Add(MobileLabel);
            Controls.Add(TelephoneTextBox);
            Controls.Add(TelephoneLabel);
            Controls.Add(RemarksTextBox);
            Controls.Add(RemarksLabel);
            Controls.Add(InChargeTextBox);
            Controls.Add(InChargeLabel);
            Controls.Add(Address4TextBox);
            Controls.Add(Address3TextBox);
            Controls.Add(Address2TextBox);
            Controls.Add(Address1TextBox);
            Controls.Add(AddressLabel);
            Controls.Add(MultiCurrencyPanel);
            Controls.Add(MultiCurrencyGroup);
            Controls.Add(SearchAcctCodeButton);
            Controls.Add(NewButton);
            Controls.Add(EditButton);
            Controls.Add(DeleteButton);
            Controls.Add(NextButton);
            Controls.Add(PreviousButton);
            Controls.Add(CurrencyComboBox);
            Controls.Add(CurrencyLabel);
            Controls.Add(MultiCurrencyLabel);
            Controls.Add(AcctCNameTextBox);
            Controls.Add(AcctCNameLabel);
            Controls.Add(AcctCodeTextBox);
            Controls.Add(AcctCodeLabel);
            Controls.Add(AcctNameTextBox);
            Controls.Add(AcctNameLabel);
            Controls.Add(SaveButton);
            Font = new Font(StringTable.CachedString2061(), 9.9f);
            Name = StringTable.CachedString2379();
            Padding = new System.Windows.Forms.Padding(9);
            WriteStoredOffsetY(200);
            Size = new Size(1232, 626);
            MultiCurrencyPanel.ResumeLayout(false);
            ((ISupportInitialize)CreditPeriodUpDown).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Each control property follows one pattern: the setter builds the handler delegate,
        /// removes it from the old control and adds it to the new one. Removing a freshly built
        /// delegate works because delegates with the same target and method compare equal, so
        /// reassigning the same control leaves exactly one subscription. Synchronized makes the
        /// setter lock on the instance. Here the Validating handler copies the text into the
        /// account row.
        /// </summary>
        internal virtual OverwriteTextBox AcctCNameTextBox
        {
            get
            {
                return _AcctCNameTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(AcctCNameTextBox_Validating);
                if (_AcctCNameTextBox != null)
                {
                    _AcctCNameTextBox.Validating -= validatingHandler;
                }

                _AcctCNameTextBox = value;
                if (_AcctCNameTextBox != null)
                {
                    _AcctCNameTextBox.Validating += validatingHandler;
                }
            }
        }

        /// <summary>
        /// Label properties carry no handlers; the setter only stores the control.
        /// </summary>
        internal virtual ScaledLabel AcctCNameLabel
        {
            get
            {
                return _AcctCNameLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _AcctCNameLabel = value;
            }
        }

        internal virtual ScaledLabel MultiCurrencyLabel
        {
            get
            {
                return _MultiCurrencyLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MultiCurrencyLabel = value;
            }
        }

        /// <summary>
        /// Validating copies the text of the selected item into the account row's currency column.
        /// </summary>
        internal virtual StyledComboBox CurrencyComboBox
        {
            get
            {
                return _CurrencyComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(CurrencyComboBox_Validating);
                if (_CurrencyComboBox != null)
                {
                    _CurrencyComboBox.Validating -= validatingHandler;
                }

                _CurrencyComboBox = value;
                if (_CurrencyComboBox != null)
                {
                    _CurrencyComboBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel CurrencyLabel
        {
            get
            {
                return _CurrencyLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CurrencyLabel = value;
            }
        }

        /// <summary>
        /// Click runs the save dispatcher; CanAcceptDrop and OnSettingsApplied also reach it
        /// through TryClick.
        /// </summary>
        internal virtual ScalingButton SaveButton
        {
            get
            {
                return _SaveButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(SaveButton_Click);
                if (_SaveButton != null)
                {
                    _SaveButton.Click -= clickHandler;
                }

                _SaveButton = value;
                if (_SaveButton != null)
                {
                    _SaveButton.Click += clickHandler;
                }
            }
        }

        internal virtual ScaledLabel AcctNameLabel
        {
            get
            {
                return _AcctNameLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _AcctNameLabel = value;
            }
        }

        /// <summary>
        /// Validating copies the name into the account row.
        /// </summary>
        internal virtual OverwriteTextBox AcctNameTextBox
        {
            get
            {
                return _AcctNameTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(AcctNameTextBox_Validating);
                if (_AcctNameTextBox != null)
                {
                    _AcctNameTextBox.Validating -= validatingHandler;
                }

                _AcctNameTextBox = value;
                if (_AcctNameTextBox != null)
                {
                    _AcctNameTextBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel AcctCodeLabel
        {
            get
            {
                return _AcctCodeLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _AcctCodeLabel = value;
            }
        }

        /// <summary>
        /// Click moves to the next record of the current kind through ClientInfo.Submit.
        /// </summary>
        internal virtual ScalingButton NextButton
        {
            get
            {
                return _NextButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(NextButton_Click);
                if (_NextButton != null)
                {
                    _NextButton.Click -= clickHandler;
                }

                _NextButton = value;
                if (_NextButton != null)
                {
                    _NextButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// Click moves to the previous record of the current kind.
        /// </summary>
        internal virtual ScalingButton PreviousButton
        {
            get
            {
                return _PreviousButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(PreviousButton_Click);
                if (_PreviousButton != null)
                {
                    _PreviousButton.Click -= clickHandler;
                }

                _PreviousButton = value;
                if (_PreviousButton != null)
                {
                    _PreviousButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// Click unlocks the loaded record for editing.
        /// </summary>
        internal virtual ScalingButton EditButton
        {
            get
            {
                return _EditButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(EditButton_Click);
                if (_EditButton != null)
                {
                    _EditButton.Click -= clickHandler;
                }

                _EditButton = value;
                if (_EditButton != null)
                {
                    _EditButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// Click deletes the loaded record after its checks and confirmation.
        /// </summary>
        internal virtual ScalingButton DeleteButton
        {
            get
            {
                return _DeleteButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(DeleteButton_Click);
                if (_DeleteButton != null)
                {
                    _DeleteButton.Click -= clickHandler;
                }

                _DeleteButton = value;
                if (_DeleteButton != null)
                {
                    _DeleteButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// Click puts the form into new-record mode.
        /// </summary>
        internal virtual ScalingButton NewButton
        {
            get
            {
                return _NewButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(NewButton_Click);
                if (_NewButton != null)
                {
                    _NewButton.Click -= clickHandler;
                }

                _NewButton = value;
                if (_NewButton != null)
                {
                    _NewButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// Click opens the account search dialog.
        /// </summary>
        internal virtual ScalingButton SearchAcctCodeButton
        {
            get
            {
                return _SearchAcctCodeButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(SearchAcctCodeButton_Click);
                if (_SearchAcctCodeButton != null)
                {
                    _SearchAcctCodeButton.Click -= clickHandler;
                }

                _SearchAcctCodeButton = value;
                if (_SearchAcctCodeButton != null)
                {
                    _SearchAcctCodeButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// The code box carries five handlers: Enter, TextChanged and Validated all rerun
        /// UpdateButtonStates, KeyPress opens the search on Escape, and Validating loads or
        /// prepares the record. All five are moved together, so a newly assigned control never
        /// keeps only part of the set.
        /// </summary>
        internal virtual OverwriteTextBox AcctCodeTextBox
        {
            get
            {
                return _AcctCodeTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler enterHandler = new EventHandler(AcctCodeTextBox_Enter);
                KeyPressEventHandler keyPressHandler = new KeyPressEventHandler(AcctCodeTextBox_KeyPress);
                EventHandler textChangedHandler = new EventHandler(AcctCodeTextBox_TextChanged);
                EventHandler validatedHandler = new EventHandler(AcctCodeTextBox_Validated);
                CancelEventHandler validatingHandler = new CancelEventHandler(AcctCodeTextBox_Validating);
                if (_AcctCodeTextBox != null)
                {
                    _AcctCodeTextBox.Enter -= enterHandler;
                    _AcctCodeTextBox.KeyPress -= keyPressHandler;
                    _AcctCodeTextBox.TextChanged -= textChangedHandler;
                    _AcctCodeTextBox.Validated -= validatedHandler;
                    _AcctCodeTextBox.Validating -= validatingHandler;
                }

                _AcctCodeTextBox = value;
                if (_AcctCodeTextBox != null)
                {
                    _AcctCodeTextBox.Enter += enterHandler;
                    _AcctCodeTextBox.KeyPress += keyPressHandler;
                    _AcctCodeTextBox.TextChanged += textChangedHandler;
                    _AcctCodeTextBox.Validated += validatedHandler;
                    _AcctCodeTextBox.Validating += validatingHandler;
                }
            }
        }

        /// <summary>
        /// No handlers; the radio handlers, LoadRecord, PrepareNewRecord and ClearForm set its
        /// enter action directly.
        /// </summary>
        internal virtual ScalableTextBox MultiCurrencyGroup
        {
            get
            {
                return _MultiCurrencyGroup;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MultiCurrencyGroup = value;
            }
        }

        internal virtual ThemedPanel MultiCurrencyPanel
        {
            get
            {
                return _MultiCurrencyPanel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MultiCurrencyPanel = value;
            }
        }

        /// <summary>
        /// Validating writes false to the account row's multi-currency column.
        /// </summary>
        internal virtual ScalableRadioButton MultiCurrencyNoRadio
        {
            get
            {
                return _MultiCurrencyNoRadio;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(MultiCurrencyNoRadio_Validating);
                if (_MultiCurrencyNoRadio != null)
                {
                    _MultiCurrencyNoRadio.Validating -= validatingHandler;
                }

                _MultiCurrencyNoRadio = value;
                if (_MultiCurrencyNoRadio != null)
                {
                    _MultiCurrencyNoRadio.Validating += validatingHandler;
                }
            }
        }

        /// <summary>
        /// Validating writes true to the same multi-currency column.
        /// </summary>
        internal virtual ScalableRadioButton MultiCurrencyYesRadio
        {
            get
            {
                return _MultiCurrencyYesRadio;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(MultiCurrencyYesRadio_Validating);
                if (_MultiCurrencyYesRadio != null)
                {
                    _MultiCurrencyYesRadio.Validating -= validatingHandler;
                }

                _MultiCurrencyYesRadio = value;
                if (_MultiCurrencyYesRadio != null)
                {
                    _MultiCurrencyYesRadio.Validating += validatingHandler;
                }
            }
        }

        /// <summary>
        /// Validating copies the line into its own detail column; the other three address
        /// properties follow this pattern.
        /// </summary>
        internal virtual OverwriteTextBox Address1TextBox
        {
            get
            {
                return _Address1TextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(Address1TextBox_Validating);
                if (_Address1TextBox != null)
                {
                    _Address1TextBox.Validating -= validatingHandler;
                }

                _Address1TextBox = value;
                if (_Address1TextBox != null)
                {
                    _Address1TextBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel AddressLabel
        {
            get
            {
                return _AddressLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _AddressLabel = value;
            }
        }

        internal virtual OverwriteTextBox Address2TextBox
        {
            get
            {
                return _Address2TextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(Address2TextBox_Validating);
                if (_Address2TextBox != null)
                {
                    _Address2TextBox.Validating -= validatingHandler;
                }

                _Address2TextBox = value;
                if (_Address2TextBox != null)
                {
                    _Address2TextBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual OverwriteTextBox Address3TextBox
        {
            get
            {
                return _Address3TextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(Address3TextBox_Validating);
                if (_Address3TextBox != null)
                {
                    _Address3TextBox.Validating -= validatingHandler;
                }

                _Address3TextBox = value;
                if (_Address3TextBox != null)
                {
                    _Address3TextBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual OverwriteTextBox Address4TextBox
        {
            get
            {
                return _Address4TextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(Address4TextBox_Validating);
                if (_Address4TextBox != null)
                {
                    _Address4TextBox.Validating -= validatingHandler;
                }

                _Address4TextBox = value;
                if (_Address4TextBox != null)
                {
                    _Address4TextBox.Validating += validatingHandler;
                }
            }
        }

        /// <summary>
        /// KeyPress opens the staff search on Escape; Validating checks the staff code and can
        /// cancel the focus change.
        /// </summary>
        internal virtual OverwriteTextBox InChargeTextBox
        {
            get
            {
                return _InChargeTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyPressEventHandler keyPressHandler = new KeyPressEventHandler(InChargeTextBox_KeyPress);
                CancelEventHandler validatingHandler = new CancelEventHandler(InChargeTextBox_Validating);
                if (_InChargeTextBox != null)
                {
                    _InChargeTextBox.KeyPress -= keyPressHandler;
                    _InChargeTextBox.Validating -= validatingHandler;
                }

                _InChargeTextBox = value;
                if (_InChargeTextBox != null)
                {
                    _InChargeTextBox.KeyPress += keyPressHandler;
                    _InChargeTextBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel InChargeLabel
        {
            get
            {
                return _InChargeLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _InChargeLabel = value;
            }
        }

        /// <summary>
        /// Validating copies the remarks into the detail row.
        /// </summary>
        internal virtual OverwriteTextBox RemarksTextBox
        {
            get
            {
                return _RemarksTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(RemarksTextBox_Validating);
                if (_RemarksTextBox != null)
                {
                    _RemarksTextBox.Validating -= validatingHandler;
                }

                _RemarksTextBox = value;
                if (_RemarksTextBox != null)
                {
                    _RemarksTextBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel RemarksLabel
        {
            get
            {
                return _RemarksLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RemarksLabel = value;
            }
        }

        /// <summary>
        /// Validating copies the number into the detail row; mobile and fax follow this pattern.
        /// </summary>
        internal virtual OverwriteTextBox TelephoneTextBox
        {
            get
            {
                return _TelephoneTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(TelephoneTextBox_Validating);
                if (_TelephoneTextBox != null)
                {
                    _TelephoneTextBox.Validating -= validatingHandler;
                }

                _TelephoneTextBox = value;
                if (_TelephoneTextBox != null)
                {
                    _TelephoneTextBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel TelephoneLabel
        {
            get
            {
                return _TelephoneLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TelephoneLabel = value;
            }
        }

        internal virtual OverwriteTextBox MobileTextBox
        {
            get
            {
                return _MobileTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(MobileTextBox_Validating);
                if (_MobileTextBox != null)
                {
                    _MobileTextBox.Validating -= validatingHandler;
                }

                _MobileTextBox = value;
                if (_MobileTextBox != null)
                {
                    _MobileTextBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel MobileLabel
        {
            get
            {
                return _MobileLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MobileLabel = value;
            }
        }

        internal virtual OverwriteTextBox EmailTextBox
        {
            get
            {
                return _EmailTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(EmailTextBox_Validating);
                if (_EmailTextBox != null)
                {
                    _EmailTextBox.Validating -= validatingHandler;
                }

                _EmailTextBox = value;
                if (_EmailTextBox != null)
                {
                    _EmailTextBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel EmailLabel
        {
            get
            {
                return _EmailLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _EmailLabel = value;
            }
        }

        internal virtual OverwriteTextBox ContactTextBox
        {
            get
            {
                return _ContactTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(ContactTextBox_Validating);
                if (_ContactTextBox != null)
                {
                    _ContactTextBox.Validating -= validatingHandler;
                }

                _ContactTextBox = value;
                if (_ContactTextBox != null)
                {
                    _ContactTextBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel ContactLabel
        {
            get
            {
                return _ContactLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ContactLabel = value;
            }
        }

        internal virtual OverwriteTextBox FaxTextBox
        {
            get
            {
                return _FaxTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(FaxTextBox_Validating);
                if (_FaxTextBox != null)
                {
                    _FaxTextBox.Validating -= validatingHandler;
                }

                _FaxTextBox = value;
                if (_FaxTextBox != null)
                {
                    _FaxTextBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel FaxLabel
        {
            get
            {
                return _FaxLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FaxLabel = value;
            }
        }

        /// <summary>
        /// Validating stores the up-down's Value in the detail row.
        /// </summary>
        internal virtual ThemedNumericUpDown CreditPeriodUpDown
        {
            get
            {
                return _CreditPeriodUpDown;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(CreditPeriodUpDown_Validating);
                if (_CreditPeriodUpDown != null)
                {
                    _CreditPeriodUpDown.Validating -= validatingHandler;
                }

                _CreditPeriodUpDown = value;
                if (_CreditPeriodUpDown != null)
                {
                    _CreditPeriodUpDown.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel CreditPeriodLabel
        {
            get
            {
                return _CreditPeriodLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CreditPeriodLabel = value;
            }
        }

        /// <summary>
        /// Validating stores the selected index, not the text.
        /// </summary>
        internal virtual StyledComboBox CreditBaseComboBox
        {
            get
            {
                return _CreditBaseComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(CreditBaseComboBox_Validating);
                if (_CreditBaseComboBox != null)
                {
                    _CreditBaseComboBox.Validating -= validatingHandler;
                }

                _CreditBaseComboBox = value;
                if (_CreditBaseComboBox != null)
                {
                    _CreditBaseComboBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel CreditBaseLabel
        {
            get
            {
                return _CreditBaseLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CreditBaseLabel = value;
            }
        }

        internal virtual ScaledLabel CreditPeriodExtLabel
        {
            get
            {
                return _CreditPeriodExtLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CreditPeriodExtLabel = value;
            }
        }

        internal virtual ScaledLabel DiscountRateLabel
        {
            get
            {
                return _DiscountRateLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _DiscountRateLabel = value;
            }
        }

        /// <summary>
        /// Validating stores the box's value in the detail row.
        /// </summary>
        internal virtual NumericTextBox DiscountRateNumericBox
        {
            get
            {
                return _DiscountRateNumericBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(DiscountRateNumericBox_Validating);
                if (_DiscountRateNumericBox != null)
                {
                    _DiscountRateNumericBox.Validating -= validatingHandler;
                }

                _DiscountRateNumericBox = value;
                if (_DiscountRateNumericBox != null)
                {
                    _DiscountRateNumericBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel DiscountRateExtLabel
        {
            get
            {
                return _DiscountRateExtLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _DiscountRateExtLabel = value;
            }
        }

        /// <summary>
        /// Validating stores the combo's Text; Group2 and Group3 follow this pattern.
        /// </summary>
        internal virtual StyledComboBox Group1ComboBox
        {
            get
            {
                return _Group1ComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(Group1ComboBox_Validating);
                if (_Group1ComboBox != null)
                {
                    _Group1ComboBox.Validating -= validatingHandler;
                }

                _Group1ComboBox = value;
                if (_Group1ComboBox != null)
                {
                    _Group1ComboBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel Group1Label
        {
            get
            {
                return _Group1Label;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Group1Label = value;
            }
        }

        internal virtual StyledComboBox Group2ComboBox
        {
            get
            {
                return _Group2ComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(Group2ComboBox_Validating);
                if (_Group2ComboBox != null)
                {
                    _Group2ComboBox.Validating -= validatingHandler;
                }

                _Group2ComboBox = value;
                if (_Group2ComboBox != null)
                {
                    _Group2ComboBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel Group2Label
        {
            get
            {
                return _Group2Label;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Group2Label = value;
            }
        }

        internal virtual StyledComboBox Group3ComboBox
        {
            get
            {
                return _Group3ComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(Group3ComboBox_Validating);
                if (_Group3ComboBox != null)
                {
                    _Group3ComboBox.Validating -= validatingHandler;
                }

                _Group3ComboBox = value;
                if (_Group3ComboBox != null)
                {
                    _Group3ComboBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel Group3Label
        {
            get
            {
                return _Group3Label;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Group3Label = value;
            }
        }

        /// <summary>
        /// Validating stores the consolidation text in the detail row.
        /// </summary>
        internal virtual StyledComboBox ConsolidationComboBox
        {
            get
            {
                return _ConsolidationComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(ConsolidationComboBox_Validating);
                if (_ConsolidationComboBox != null)
                {
                    _ConsolidationComboBox.Validating -= validatingHandler;
                }

                _ConsolidationComboBox = value;
                if (_ConsolidationComboBox != null)
                {
                    _ConsolidationComboBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel ConsolidationLabel
        {
            get
            {
                return _ConsolidationLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ConsolidationLabel = value;
            }
        }

        /// <summary>
        /// No handlers: this box is only written by code.
        /// </summary>
        internal virtual OverwriteTextBox InChargeNameTextBox
        {
            get
            {
                return _InChargeNameTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _InChargeNameTextBox = value;
            }
        }

        internal virtual ScaledLabel InChargeNameLabel
        {
            get
            {
                return _InChargeNameLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _InChargeNameLabel = value;
            }
        }

        /// <summary>
        /// Click opens the staff search dialog.
        /// </summary>
        internal virtual ScalingButton SearchStaffCodeButton
        {
            get
            {
                return _SearchStaffCodeButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(SearchStaffCodeButton_Click);
                if (_SearchStaffCodeButton != null)
                {
                    _SearchStaffCodeButton.Click -= clickHandler;
                }

                _SearchStaffCodeButton = value;
                if (_SearchStaffCodeButton != null)
                {
                    _SearchStaffCodeButton.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// Validating stores the credit limit value in the detail row.
        /// </summary>
        internal virtual NumericTextBox CreditLimitNumericBox
        {
            get
            {
                return _CreditLimitNumericBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler validatingHandler = new CancelEventHandler(CreditLimitNumericBox_Validating);
                if (_CreditLimitNumericBox != null)
                {
                    _CreditLimitNumericBox.Validating -= validatingHandler;
                }

                _CreditLimitNumericBox = value;
                if (_CreditLimitNumericBox != null)
                {
                    _CreditLimitNumericBox.Validating += validatingHandler;
                }
            }
        }

        internal virtual ScaledLabel CreditLimitLabel
        {
            get
            {
                return _CreditLimitLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CreditLimitLabel = value;
            }
        }

        /// <summary>
        /// Requires a non-null tabPage: the last statement sets its Session to this form, so a null
        /// argument throws NullReferenceException after the controls are built. Load is hooked
        /// first so AccountEditForm_Load runs once the control loads.
        /// </summary>
        public AccountEditForm(CustomTabPage tabPage, string accountType)
        {
            Load += new EventHandler(AccountEditForm_Load);
            // Both tables are built from schema names through the active store, so the field
            // handlers have column definitions before any record exists.
            _detailTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.CachedString212()));
            _accountTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.CachedString1054()));
            _isNewRecord = false;
            _isEditing = false;
            _tabPage = null;
            InitializeComponent();
            _accountType = accountType;
            _tabPage = tabPage;
            _tabPage.Session = this;
        }

        /// <summary>
        /// Lets a file drop through only when no edit is pending. It first tries the Save button;
        /// if Save is still armed afterwards, as it stays when a save ends Cancelled, the drop is
        /// refused without consulting the base class.
        /// </summary>
        public override bool CanAcceptDrop()
        {
            SaveButton.TryClick();
            bool saveArmed = SaveButton.Armed;
            bool result;
            if (saveArmed)
            {
                result = false;
            }
            else
            {
                result = base.CanAcceptDrop();
            }

            return result;
        }

        /// <summary>
        /// Sets the form up once it loads: it picks the menu id, passes the check, sets the tab
        /// flags, fills the per-kind fields, rewrites label placeholders and leaves an empty form
        /// with focus in the code box.
        /// </summary>
        private void AccountEditForm_Load(object sender, EventArgs e)
        {
            string accountType = _accountType;
            // CompareString with false is an ordinal, case-sensitive comparison; an accountType
            // matching neither string leaves _menuId unchanged.
            if (Operators.CompareString(accountType, StringTable.CachedString1231(), false) == 0)
            {
                _menuId = StringTable.CachedString2380();
            }
            else if (Operators.CompareString(accountType, StringTable.CachedString1232(), false) == 0)
            {
                _menuId = StringTable.CachedString2381();
            }

            // A false result abandons setup: menus are reset and the desktop reselects its current
            // tab, so the form keeps no kind settings and sets no tab flags.
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, _menuId, StringTable.CachedString2068(), _tabPage.Title, true, true))
            {
                base.ResetMenus();
                MyServices.AppShell.MainForm.CompanyDesktop.SelectTab(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                return;
            }

            // Sets the six flags that OnSettingsApplied later turns into button clicks.
            EnableTabButtons();
            accountType = _accountType;
            // Each kind gets its own link, ledger and default codes, its captions and its search
            // mode; the same two strings as above select the branch.
            if (Operators.CompareString(accountType, StringTable.CachedString1231(), false) == 0)
            {
                _defaultLinkCode = StringTable.CachedString1257();
                _ledgerCode = StringTable.CachedString236();
                _accountKind = StringTable.CachedString1231();
                _kindCaption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2382(), StringTable.CachedString2383(), AppConfig.LastFileName);
                _searchMode = AccountSearchForm.SearchMode.MultiWordAll;
                _codeCaption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2382(), StringTable.CachedString2072(), AppConfig.LastFileName);
                _defaultAccountCode = StringTable.CachedString1245();
            }
            else if (Operators.CompareString(accountType, StringTable.CachedString1232(), false) == 0)
            {
                _defaultLinkCode = StringTable.CachedString1256();
                _ledgerCode = StringTable.CachedString881();
                _accountKind = StringTable.CachedString1232();
                _kindCaption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2382(), StringTable.CachedString2384(), AppConfig.LastFileName);
                _searchMode = AccountSearchForm.SearchMode.MultiWordAny;
                _codeCaption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2382(), StringTable.CachedString2075(), AppConfig.LastFileName);
                _defaultAccountCode = StringTable.CachedString1243();
            }

            // The CachedString2077 placeholder is the same one replaced in the duplicate-code and
            // not-found messages, so they all show the per-kind code caption.
            AcctCodeLabel.Text = AcctCodeLabel.Text.Replace(StringTable.CachedString2077(), _codeCaption);
            // The credit limit label shows AppConfig.ReportFormat, the same value that
            // PrepareNewRecord seeds as a new account's currency.
            CreditLimitLabel.Text = CreditLimitLabel.Text.Replace(StringTable.CachedString2385(), AppConfig.ReportFormat);
            // Locked here and never unlocked, because the name is only shown and is filled from
            // the staff lookup.
            InChargeNameTextBox.SetEditable(false);
            // Unless the machine id matches, consolidation is hidden and disabled together with
            // its label.
            if (Operators.CompareString(StartupChecks.MachineId, StringTable.CachedString1147(), false) != 0)
            {
                ConsolidationLabel.Visible = false;
                ConsolidationComboBox.SetEnabled(false);
                ConsolidationComboBox.Visible = false;
            }

            // Focusing the code box raises Enter, which runs UpdateButtonStates for the cleared
            // form.
            ClearForm();
            AcctCodeTextBox.Focus();
        }

        /// <summary>
        /// Deletes the loaded record after three checks: the check dialog, that the record still
        /// exists in the store, and that no rows in another table reference its code. A Yes/No
        /// confirmation that defaults to No comes last, and both tables are deleted in one batch.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            SchemaNode countQuery = new SchemaNode();
            // The check uses the delete action string; a false result leaves the form untouched.
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, _menuId, StringTable.CachedString2079(), _tabPage.Title, true, true))
            {
                return;
            }

            // Re-reads the record by the code in the loaded account row, so a record removed
            // elsewhere since loading is caught before any count or delete runs.
            StartupChecks.ClientInfo.Refresh(_accountTable.Rows[0][StringTable.CachedString849()].ToString());
            string title;
            string message;
            // Record gone: the form is cleared and the code reset so the stale data cannot be
            // acted on.
            if (StartupChecks.ClientInfo.RowCount == 0)
            {
                title = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2081()), StringTable.CachedString1480(), AppConfig.LastFileName);
                message = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2081()), StringTable.CachedString2386(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                ClearForm();
                AcctCodeTextBox.Text = StringTable.GetText4();
                AcctCodeTextBox.Focus();
                return;
            }

            // Builds a count query against table CachedString1234: Title and Description carry the
            // data source and session, Note the table, Name the count expression over the code
            // column, and Alias the condition that matches the escaped code.
            countQuery.Reset();
            countQuery.Title = StartupChecks.DataSource;
            countQuery.Description = StartupChecks.SessionToken;
            countQuery.Note = StringTable.CachedString1234();
            countQuery.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString1234(), StringTable.CachedString849(), StringTable.CachedString2084());
            countQuery.Alias = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString1234(), StringTable.CachedString849()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(_accountTable.Rows[0][StringTable.CachedString849()].ToString()), StringTable.CachedString216());
            // Any positive count means the code is still referenced, so deletion is refused; a
            // count of 3, for example, shows the message and keeps the record loaded.
            if (decimal.Compare(new decimal(StartupChecks.ActiveStore.ScalarInteger(countQuery)), decimal.Zero) > 0)
            {
                title = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2081()), StringTable.CachedString1480(), AppConfig.LastFileName);
                message = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2081()), StringTable.CachedString2387(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                AcctCodeTextBox.Focus();
                return;
            }

            title = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2081()), StringTable.CachedString2079(), AppConfig.LastFileName);
            message = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2081()), StringTable.CachedString2388(), AppConfig.LastFileName);
            // Button2 makes No the default, so pressing Enter on the prompt keeps the record.
            DialogResult answer = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (answer == DialogResult.No)
            {
                AcctCodeTextBox.Focus();
            }
            else
            {
                // Both conditions take the code from the detail row, which LoadRecord filled from
                // rows matching that same account code.
                string detailWhere = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString849()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(_detailTable.Rows[0][StringTable.CachedString849()].ToString()), StringTable.LoadString430());
                string accountWhere = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString1054(), StringTable.CachedString849()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(_detailTable.Rows[0][StringTable.CachedString849()].ToString()), StringTable.LoadString430());
                // BeginBatch and RunBatch group the two deletes, detail rows first, into one
                // submission to the data source.
                StartupChecks.ActiveStore.BeginBatch();
                StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), detailWhere);
                StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString1054(), accountWhere);
                StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                // After the delete the form returns to its empty state with the code box focused.
                ClearForm();
                AcctCodeTextBox.Text = StringTable.GetText4();
                AcctCodeTextBox.Focus();
            }
        }

        /// <summary>
        /// Unlocks the loaded record for changes after the check dialog and an existence check. It
        /// remembers the current stamp for UpdateRecord's concurrency check, fills the group and
        /// consolidation lists, and leaves only Save armed.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, _menuId, StringTable.GetText101(), _tabPage.Title, true, true))
            {
                return;
            }

            // Re-reads the record so editing never starts on a record already removed from the
            // store.
            StartupChecks.ClientInfo.Refresh(_accountTable.Rows[0][StringTable.CachedString849()].ToString());
            if (StartupChecks.ClientInfo.RowCount == 0)
            {
                string title = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2091()), StringTable.CachedString1480(), AppConfig.LastFileName);
                string message = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2091()), StringTable.CachedString2386(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                ClearForm();
                AcctCodeTextBox.Text = StringTable.GetText4();
                AcctCodeTextBox.Focus();
                return;
            }

            // Captured now and compared in UpdateRecord with the stamp in the store; if another
            // save changed it in between, the update is refused.
            _recordStamp = _accountTable.Rows[0][StringTable.CachedString1060()].ToString();
            // The code is the key of both rows, so it stays locked while the other fields open.
            AcctCodeTextBox.SetEditable(false);
            SearchAcctCodeButton.Armed = false;
            AcctNameTextBox.SetEditable(true);
            AcctCNameTextBox.SetEditable(true);
            Address1TextBox.SetEditable(true);
            Address2TextBox.SetEditable(true);
            Address3TextBox.SetEditable(true);
            Address4TextBox.SetEditable(true);
            TelephoneTextBox.SetEditable(true);
            MobileTextBox.SetEditable(true);
            FaxTextBox.SetEditable(true);
            EmailTextBox.SetEditable(true);
            ContactTextBox.SetEditable(true);
            InChargeTextBox.SetEditable(true);
            SearchStaffCodeButton.Armed = true;
            RemarksTextBox.SetEditable(true);
            CurrencyComboBox.SetEnabled(true);
            MultiCurrencyGroup.SetControlEnabled(true);
            MultiCurrencyPanel.WriteEnabledState(true);
            MultiCurrencyYesRadio.SetControlEnabled(true);
            MultiCurrencyNoRadio.SetControlEnabled(true);
            CreditPeriodUpDown.WriteEnabledState(true);
            CreditBaseComboBox.SetEnabled(true);
            CreditLimitNumericBox.SetActive(true);
            DiscountRateNumericBox.SetActive(true);
            Group1ComboBox.SetEnabled(true);
            Group2ComboBox.SetEnabled(true);
            Group3ComboBox.SetEnabled(true);
            ConsolidationComboBox.SetEnabled(true);
            // LoadGroupChoices replaces the one-item list from LoadRecord with all choices and
            // selects index 0, so the saved value has to be put back into Text afterwards.
            StyledComboBox groupCombo = Group1ComboBox;
            LoadGroupChoices(ref groupCombo);
            // Assigning back through the property reruns its setter, which removes and re-adds
            // Group1ComboBox_Validating on the same control, leaving one subscription.
            Group1ComboBox = groupCombo;
            ((ComboBox)Group1ComboBox).Text = _detailTable.Rows[0][StringTable.CachedString222()].ToString();
            groupCombo = Group2ComboBox;
            LoadGroupChoices(ref groupCombo);
            Group2ComboBox = groupCombo;
            ((ComboBox)Group2ComboBox).Text = _detailTable.Rows[0][StringTable.CachedString223()].ToString();
            groupCombo = Group3ComboBox;
            LoadGroupChoices(ref groupCombo);
            Group3ComboBox = groupCombo;
            ((ComboBox)Group3ComboBox).Text = _detailTable.Rows[0][StringTable.CachedString224()].ToString();
            // Same order for consolidation: load the list first, then restore the saved text,
            // since loading selects the first item.
            LoadConsolidationChoices();
            ((ComboBox)ConsolidationComboBox).Text = _detailTable.Rows[0][StringTable.CachedString213()].ToString();
            // With _isEditing set, code validation and UpdateButtonStates stop acting until a save
            // outcome clears it.
            _isEditing = true;
            AcctNameTextBox.Focus();
            // Navigation, Edit, Delete and New are disarmed so the user cannot move to another
            // record while the edit is open.
            PreviousButton.Armed = false;
            NextButton.Armed = false;
            EditButton.Armed = false;
            DeleteButton.Armed = false;
            NewButton.Armed = false;
            SaveButton.Armed = true;
            SetAlternateMenuEnabled(false);
        }

        /// <summary>
        /// Starts a new record: after the check dialog the form is cleared and put in new mode with
        /// the stamp reset. The rows are not created until the user leaves the code box and
        /// PrepareNewRecord runs.
        /// </summary>
        private void NewButton_Click(object sender, EventArgs e)
        {
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, _menuId, StringTable.CachedString2093(), _tabPage.Title, true, true))
            {
                return;
            }

            ClearForm();
            // From here UpdateButtonStates disarms every button, so the user's next step is typing
            // a code.
            _isNewRecord = true;
            _recordStamp = StringTable.GetText4();
            AcctCodeTextBox.Text = StringTable.GetText4();
            // Focus raises Enter on the code box, which runs UpdateButtonStates in new mode.
            AcctCodeTextBox.Focus();
        }

        /// <summary>
        /// Asks ClientInfo for the record after the current code within this kind. If none is found
        /// it warns and keeps the code; otherwise it puts the found code in the box and sends the
        /// CachedString245 keys to it, the same step the search dialogs take after a pick.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs e)
        {
            StartupChecks.ClientInfo.Submit(AcctCodeTextBox.Text, _accountKind, RecordSet.WriteMode.Next);
            if (StartupChecks.ClientInfo.RowCount == 0)
            {
                string title = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2094()), StringTable.CachedString1480(), AppConfig.LastFileName);
                string message = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2094()), StringTable.CachedString2389(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                AcctCodeTextBox.Focus();
                // SelectionLength 0 leaves the caret in the box with nothing selected.
                AcctCodeTextBox.SelectionLength = 0;
            }
            else
            {
                // When the text changes, TextChanged reruns the button check for the new code.
                AcctCodeTextBox.Text = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString849());
                AcctCodeTextBox.Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Mirror of NextButton_Click, using RecordSet.WriteMode.Prior and its own not-found
        /// message.
        /// </summary>
        private void PreviousButton_Click(object sender, EventArgs e)
        {
            StartupChecks.ClientInfo.Submit(AcctCodeTextBox.Text, _accountKind, RecordSet.WriteMode.Prior);
            if (StartupChecks.ClientInfo.RowCount == 0)
            {
                string title = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2096()), StringTable.CachedString1480(), AppConfig.LastFileName);
                string message = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2096()), StringTable.CachedString2390(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                AcctCodeTextBox.Focus();
                AcctCodeTextBox.SelectionLength = 0;
            }
            else
            {
                AcctCodeTextBox.Text = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString849());
                AcctCodeTextBox.Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Dispatches to InsertRecord or UpdateRecord according to _isNewRecord, then acts on the
        /// outcome.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveOutcome outcome;
            if (_isNewRecord)
            {
                outcome = InsertRecord(sender, e);
            }
            else
            {
                outcome = UpdateRecord(sender, e);
            }

            // Saved, Discarded and Failed end the edit: both flags are cleared and the record is
            // reloaded silently from the code box, so the form shows what the store holds. For
            // example, a new code answered No was never inserted, so LoadRecord finds no row,
            // returns false and the form is cleared.
            if (outcome == SaveOutcome.Saved || outcome == SaveOutcome.Discarded || outcome == SaveOutcome.Failed)
            {
                _isNewRecord = false;
                _isEditing = false;
                if (!LoadRecord(false))
                {
                    ClearForm();
                    AcctCodeTextBox.Text = StringTable.GetText4();
                }

                AcctCodeTextBox.Focus();
            }
            else if (outcome == SaveOutcome.Cancelled || outcome == SaveOutcome.Revise)
            {
                // Cancelled or Revise keep both flags, so the fields stay open and focus goes to
                // the name box.
                AcctNameTextBox.Focus();
            }
        }

        /// <summary>
        /// Confirms the change and writes it to an existing record. The Yes/No/Cancel prompt
        /// defaults to Cancel; Yes proceeds only if the record still exists and its stamp equals
        /// _recordStamp.
        /// </summary>
        private SaveOutcome UpdateRecord(object sender, EventArgs e)
        {
            string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.CachedString2100(), AppConfig.LastFileName);
            string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.CachedString2101(), AppConfig.LastFileName);
            DialogResult answer = MessageBox.Show(message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
            if (answer == DialogResult.Cancel)
            {
                return SaveOutcome.Cancelled;
            }

            // No discards: nothing is written, and the caller's reload overwrites the in-memory
            // changes.
            if (answer == DialogResult.No)
            {
                return SaveOutcome.Discarded;
            }

            // Existence check against the store, using the code in the account row.
            StartupChecks.ClientInfo.Refresh(_accountTable.Rows[0][StringTable.CachedString849()].ToString());
            if (StartupChecks.ClientInfo.RowCount == 0)
            {
                title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.CachedString1480(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.CachedString2386(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return SaveOutcome.Failed;
            }

            // Optimistic concurrency: a stamp that differs from the one captured at Edit means the
            // record was saved elsewhere in the meantime, so this save fails instead of
            // overwriting it.
            if (Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString1060()), _recordStamp, false) != 0)
            {
                title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.CachedString1480(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.CachedString2391(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return SaveOutcome.Failed;
            }

            // One timestamp, the auth token and one new token go into the same three columns of
            // both rows, so the account and detail rows carry a matching stamp after the save.
            DateTime savedAt = StartupChecks.ActiveStore.ReadTimestamp();
            string stamp = Utilities.CreateToken();
            _accountTable.Rows[0][StringTable.CachedString1062()] = savedAt;
            _accountTable.Rows[0][StringTable.CachedString1063()] = AppConfig.AuthToken;
            _accountTable.Rows[0][StringTable.CachedString1060()] = stamp;
            _detailTable.Rows[0][StringTable.CachedString1062()] = savedAt;
            _detailTable.Rows[0][StringTable.CachedString1063()] = AppConfig.AuthToken;
            _detailTable.Rows[0][StringTable.CachedString1060()] = stamp;
            // The two updates run in one batch, account row first.
            StartupChecks.ActiveStore.BeginBatch();
            StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString866(), _accountTable);
            StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString862(), _detailTable);
            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
            return SaveOutcome.Saved;
        }

        /// <summary>
        /// Same confirmation as UpdateRecord, but the existence check is inverted: the save fails
        /// if the code already exists, which catches a code taken elsewhere after PrepareNewRecord
        /// checked it.
        /// </summary>
        private SaveOutcome InsertRecord(object sender, EventArgs e)
        {
            string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2107(), StringTable.CachedString2100(), AppConfig.LastFileName);
            string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2107(), StringTable.CachedString2101(), AppConfig.LastFileName);
            DialogResult answer = MessageBox.Show(message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
            if (answer == DialogResult.Cancel)
            {
                return SaveOutcome.Cancelled;
            }

            if (answer == DialogResult.No)
            {
                return SaveOutcome.Discarded;
            }

            StartupChecks.ClientInfo.Refresh(_accountTable.Rows[0][StringTable.CachedString849()].ToString());
            if (StartupChecks.ClientInfo.RowCount != 0)
            {
                title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2107(), StringTable.CachedString1480(), AppConfig.LastFileName);
                // The duplicate-code message gets the per-kind code caption in place of its
                // placeholder.
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2107(), StringTable.CachedString2392(), AppConfig.LastFileName).Replace(StringTable.CachedString2077(), _codeCaption);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return SaveOutcome.Failed;
            }

            // Stamps and user are set exactly as in UpdateRecord before both rows are inserted in
            // one batch.
            DateTime savedAt = StartupChecks.ActiveStore.ReadTimestamp();
            string stamp = Utilities.CreateToken();
            _accountTable.Rows[0][StringTable.CachedString1062()] = savedAt;
            _accountTable.Rows[0][StringTable.CachedString1063()] = AppConfig.AuthToken;
            _accountTable.Rows[0][StringTable.CachedString1060()] = stamp;
            _detailTable.Rows[0][StringTable.CachedString1062()] = savedAt;
            _detailTable.Rows[0][StringTable.CachedString1063()] = AppConfig.AuthToken;
            _detailTable.Rows[0][StringTable.CachedString1060()] = stamp;
            StartupChecks.ActiveStore.BeginBatch();
            StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString866(), _accountTable);
            StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString862(), _detailTable);
            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
            return SaveOutcome.Saved;
        }

        /// <summary>
        /// Button path to the dialog that Escape also opens from the code box.
        /// </summary>
        private void SearchAcctCodeButton_Click(object sender, EventArgs e)
        {
            ShowAccountSearch();
        }

        /// <summary>
        /// Button path to the dialog that Escape also opens from the in-charge box.
        /// </summary>
        private void SearchStaffCodeButton_Click(object sender, EventArgs e)
        {
            ShowStaffSearch();
        }

        /// <summary>
        /// Empties the consolidation list and resets its text to the GetText4 value.
        /// </summary>
        private void ClearConsolidationChoices()
        {
            ConsolidationComboBox.Items.Clear();
            ConsolidationComboBox.Text = StringTable.GetText4();
        }

        /// <summary>
        /// Fills the consolidation list with the values ReportHelpers.QueryValues returns for this
        /// kind, placed after a leading GetText4 entry, and selects index 0, which is that leading
        /// entry. Callers set Text afterwards to show a saved value.
        /// </summary>
        private void LoadConsolidationChoices()
        {
            string[] values = ReportHelpers.QueryValues(_accountKind);
            ConsolidationComboBox.Items.Clear();
            ConsolidationComboBox.Items.Add(StringTable.GetText4());
            for (int index = 0; index <= values.Length - 1; index++)
            {
                ConsolidationComboBox.Items.Add(values[index]);
            }

            ConsolidationComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Stores Text rather than a selected item, since this combo accepts typed entries.
        /// </summary>
        private void ConsolidationComboBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString213()] = ConsolidationComboBox.Text;
        }

        /// <summary>
        /// Only the items are removed; LoadCreditBaseChoices rebuilds them before any index is set
        /// again.
        /// </summary>
        private void ClearCreditBaseChoices()
        {
            CreditBaseComboBox.Items.Clear();
        }

        /// <summary>
        /// Four translated entries in fixed order. The record stores the index, so a stored 2 means
        /// the third entry here, and reordering these lines would change the meaning of saved data.
        /// Index 0 selects the first entry.
        /// </summary>
        private void LoadCreditBaseChoices()
        {
            CreditBaseComboBox.Items.Clear();
            CreditBaseComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2393(), StringTable.CachedString2394(), AppConfig.LastFileName));
            CreditBaseComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2393(), StringTable.CachedString2395(), AppConfig.LastFileName));
            CreditBaseComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2393(), StringTable.CachedString2396(), AppConfig.LastFileName));
            CreditBaseComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2393(), StringTable.CachedString2397(), AppConfig.LastFileName));
            CreditBaseComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Stores SelectedIndex as an integer, matching the way LoadRecord reads it back.
        /// </summary>
        private void CreditBaseComboBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1226()] = CreditBaseComboBox.SelectedIndex;
        }

        private void ClearCurrencyChoices()
        {
            CurrencyComboBox.Items.Clear();
        }

        /// <summary>
        /// Builds the currency list from DataStore.ActiveView. ToTable(true, …) keeps distinct
        /// pairs of the code and flag columns, and only rows whose flag converts to false are
        /// added. Selecting index 0 needs at least one such row, because an empty list makes that
        /// assignment throw ArgumentOutOfRangeException.
        /// </summary>
        private void LoadCurrencyChoices()
        {
            DataTable currencies = DataStore.ActiveView.ToTable(true, new string[] { StringTable.CachedString1149(), StringTable.CachedString2137() });
            CurrencyComboBox.Items.Clear();
            for (int index = 0; index <= currencies.Rows.Count - 1; index++)
            {
                if (!Conversions.ToBoolean(currencies.Rows[index][StringTable.CachedString2137()]))
                {
                    CurrencyComboBox.Items.Add(currencies.Rows[index][StringTable.CachedString1149()].ToString());
                }
            }

            CurrencyComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads Items[SelectedIndex], so it needs a selection; LoadCurrencyChoices selects index 0
        /// before any edit.
        /// </summary>
        private void CurrencyComboBox_Validating(object sender, CancelEventArgs e)
        {
            _accountTable.Rows[0][StringTable.CachedString369()] = CurrencyComboBox.Items[CurrencyComboBox.SelectedIndex].ToString();
        }

        /// <summary>
        /// ref lets callers pass a property's value; they assign it back afterwards, which rehooks
        /// the Validating handler on the same control.
        /// </summary>
        private void ClearGroupChoices(ref StyledComboBox comboBox)
        {
            comboBox.Items.Clear();
            comboBox.Text = StringTable.GetText4();
        }

        /// <summary>
        /// Same shape as LoadConsolidationChoices, with values from ReportHelpers.QueryUniqueDates
        /// for this kind.
        /// </summary>
        private void LoadGroupChoices(ref StyledComboBox comboBox)
        {
            string[] values = ReportHelpers.QueryUniqueDates(_accountKind);
            comboBox.Items.Clear();
            comboBox.Items.Add(StringTable.GetText4());
            for (int index = 0; index <= values.Length - 1; index++)
            {
                comboBox.Items.Add(values[index]);
            }

            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows a saved value while the combo is locked: the list holds just that value and it is
        /// selected, so Text shows it without loading every choice.
        /// </summary>
        private void SetSingleChoice(ref StyledComboBox comboBox, string comboBoxText)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add(comboBoxText);
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Stores the typed or chosen group text in its own detail column; the Group2 and Group3
        /// handlers follow this pattern.
        /// </summary>
        private void Group1ComboBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString222()] = Group1ComboBox.Text;
        }

        private void Group2ComboBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString223()] = Group2ComboBox.Text;
        }

        private void Group3ComboBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString224()] = Group3ComboBox.Text;
        }

        /// <summary>
        /// Turns tab-page flags into button clicks: Slot7 Edit, Slot8 Delete, Slot9 New, Slot10
        /// Save, Slot16 Previous and Slot17 Next. Any other flag is ignored.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
                case CustomTabPage.TabPageFlag.Slot7:
                    {
                        EditButton.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot8:
                    {
                        DeleteButton.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot9:
                    {
                        NewButton.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot10:
                    {
                        SaveButton.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot16:
                    {
                        PreviousButton.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot17:
                    {
                        NextButton.TryClick();
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets to true the same six flags that OnSettingsApplied handles.
        /// </summary>
        private void EnableTabButtons()
        {
            _tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot16, true);
            _tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot17, true);
            _tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot7, true);
            _tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot8, true);
            _tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot9, true);
            _tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot10, true);
        }

        /// <summary>
        /// The numeric handlers store GetValue results, which LoadRecord reads back with
        /// Conversions.ToDecimal.
        /// </summary>
        private void CreditLimitNumericBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1227()] = CreditLimitNumericBox.GetValue();
        }

        private void DiscountRateNumericBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1229()] = DiscountRateNumericBox.GetValue();
        }

        /// <summary>
        /// Stores the decimal Value; LoadRecord reads it back through Conversions.ToInteger before
        /// assigning it.
        /// </summary>
        private void CreditPeriodUpDown_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1223()] = CreditPeriodUpDown.Value;
        }

        /// <summary>
        /// Writes false to the multi-currency column and points the group box's enter action at the
        /// No radio; the lambda captures the radio control itself.
        /// </summary>
        private void MultiCurrencyNoRadio_Validating(object sender, CancelEventArgs e)
        {
            _accountTable.Rows[0][StringTable.CachedString1250()] = false;
            ScalableTextBox group = MultiCurrencyGroup;
            ScalableRadioButton noRadio = MultiCurrencyNoRadio;
            group.SetEnterHandler(new ScalableTextBox.EnterAction(() => noRadio.Focus()));
        }

        /// <summary>
        /// Counterpart of the No handler: it writes true and points the enter action at the Yes
        /// radio.
        /// </summary>
        private void MultiCurrencyYesRadio_Validating(object sender, CancelEventArgs e)
        {
            _accountTable.Rows[0][StringTable.CachedString1250()] = true;
            ScalableTextBox group = MultiCurrencyGroup;
            ScalableRadioButton yesRadio = MultiCurrencyYesRadio;
            group.SetEnterHandler(new ScalableTextBox.EnterAction(() => yesRadio.Focus()));
        }

        /// <summary>
        /// Returns the form to its empty, locked state. Texts are reset to the GetText4 value,
        /// lists emptied, both radios unchecked and the numbers set to zero; then every field is
        /// locked except the code box and its search. It touches neither table nor the two flags,
        /// so callers handle those themselves.
        /// </summary>
        private void ClearForm()
        {
            AcctNameTextBox.Text = StringTable.GetText4();
            AcctCNameTextBox.Text = StringTable.GetText4();
            Address1TextBox.Text = StringTable.GetText4();
            Address2TextBox.Text = StringTable.GetText4();
            Address3TextBox.Text = StringTable.GetText4();
            Address4TextBox.Text = StringTable.GetText4();
            TelephoneTextBox.Text = StringTable.GetText4();
            MobileTextBox.Text = StringTable.GetText4();
            FaxTextBox.Text = StringTable.GetText4();
            EmailTextBox.Text = StringTable.GetText4();
            ContactTextBox.Text = StringTable.GetText4();
            InChargeTextBox.Text = StringTable.GetText4();
            InChargeNameTextBox.Text = StringTable.GetText4();
            RemarksTextBox.Text = StringTable.GetText4();
            ClearCurrencyChoices();
            MultiCurrencyYesRadio.Checked = false;
            MultiCurrencyNoRadio.Checked = false;
            // Without an enter action the group box points at no radio until a record or a radio
            // handler sets one again.
            MultiCurrencyGroup.SetEnterHandler((ScalableTextBox.EnterAction)null);
            CreditPeriodUpDown.Value = decimal.Zero;
            ClearCreditBaseChoices();
            CreditLimitNumericBox.SetValue(decimal.Zero);
            DiscountRateNumericBox.SetValue(decimal.Zero);
            // Each group list is cleared through ref and written back through its property.
            StyledComboBox groupCombo = Group1ComboBox;
            ClearGroupChoices(ref groupCombo);
            Group1ComboBox = groupCombo;
            groupCombo = Group2ComboBox;
            ClearGroupChoices(ref groupCombo);
            Group2ComboBox = groupCombo;
            groupCombo = Group3ComboBox;
            ClearGroupChoices(ref groupCombo);
            Group3ComboBox = groupCombo;
            ClearConsolidationChoices();
            // The lock pattern below is the reverse of the one in EditButton_Click and
            // PrepareNewRecord.
            AcctCodeTextBox.SetEditable(true);
            SearchAcctCodeButton.Armed = true;
            AcctNameTextBox.SetEditable(false);
            AcctCNameTextBox.SetEditable(false);
            Address1TextBox.SetEditable(false);
            Address2TextBox.SetEditable(false);
            Address3TextBox.SetEditable(false);
            Address4TextBox.SetEditable(false);
            TelephoneTextBox.SetEditable(false);
            MobileTextBox.SetEditable(false);
            FaxTextBox.SetEditable(false);
            EmailTextBox.SetEditable(false);
            ContactTextBox.SetEditable(false);
            InChargeTextBox.SetEditable(false);
            SearchStaffCodeButton.Armed = false;
            RemarksTextBox.SetEditable(false);
            CurrencyComboBox.SetEnabled(false);
            MultiCurrencyGroup.SetControlEnabled(false);
            MultiCurrencyPanel.WriteEnabledState(false);
            MultiCurrencyYesRadio.SetControlEnabled(false);
            MultiCurrencyNoRadio.SetControlEnabled(false);
            CreditPeriodUpDown.WriteEnabledState(false);
            CreditBaseComboBox.SetEnabled(false);
            CreditLimitNumericBox.SetActive(false);
            DiscountRateNumericBox.SetActive(false);
            Group1ComboBox.SetEnabled(false);
            Group2ComboBox.SetEnabled(false);
            Group3ComboBox.SetEnabled(false);
            ConsolidationComboBox.SetEnabled(false);
        }

        /// <summary>
        /// Loads the record whose code is in the code box and shows it locked. It returns false
        /// when the store has no such code or the record is of the other kind, showing a message
        /// only when showMessages is true; ValidateExistingCode passes true and SaveButton_Click
        /// passes false for its silent reload. On success both tables hold the loaded record in
        /// Rows[0].
        /// </summary>
        private bool LoadRecord(bool showMessages)
        {
            SchemaNode accountQuery = new SchemaNode();
            SchemaNode staffQuery = new SchemaNode();
            ColumnDef joinColumn = new ColumnDef();
            SchemaNode[] queries = new SchemaNode[2];
            // Locks the fields before the lookup, so a failed load also leaves them locked; only
            // the code box and its search stay usable.
            AcctCodeTextBox.SetEditable(true);
            SearchAcctCodeButton.Armed = true;
            AcctCodeTextBox.SetEditable(true);
            SearchAcctCodeButton.Armed = true;
            AcctNameTextBox.SetEditable(false);
            AcctCNameTextBox.SetEditable(false);
            Address1TextBox.SetEditable(false);
            Address2TextBox.SetEditable(false);
            Address3TextBox.SetEditable(false);
            Address4TextBox.SetEditable(false);
            TelephoneTextBox.SetEditable(false);
            MobileTextBox.SetEditable(false);
            FaxTextBox.SetEditable(false);
            EmailTextBox.SetEditable(false);
            ContactTextBox.SetEditable(false);
            InChargeTextBox.SetEditable(false);
            SearchStaffCodeButton.Armed = false;
            RemarksTextBox.SetEditable(false);
            CurrencyComboBox.SetEnabled(false);
            MultiCurrencyGroup.SetControlEnabled(false);
            MultiCurrencyPanel.WriteEnabledState(false);
            MultiCurrencyYesRadio.SetControlEnabled(false);
            MultiCurrencyNoRadio.SetControlEnabled(false);
            CreditPeriodUpDown.WriteEnabledState(false);
            CreditBaseComboBox.SetEnabled(false);
            CreditLimitNumericBox.SetActive(false);
            DiscountRateNumericBox.SetActive(false);
            Group1ComboBox.SetEnabled(false);
            Group2ComboBox.SetEnabled(false);
            Group3ComboBox.SetEnabled(false);
            ConsolidationComboBox.SetEnabled(false);
            // ClientInfo is static state shared by every handler here, so this Refresh replaces
            // whatever Delete, Edit or Save left in it.
            StartupChecks.ClientInfo.Refresh(AcctCodeTextBox.Text);
            string title;
            string message;
            if (StartupChecks.ClientInfo.RowCount == 0)
            {
                if (showMessages)
                {
                    title = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2117()), StringTable.CachedString1480(), AppConfig.LastFileName);
                    message = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2117()), StringTable.CachedString2134(), AppConfig.LastFileName).Replace(StringTable.CachedString2077(), _codeCaption);
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                return false;
            }

            // Kind check: a code that exists under the other account type is rejected, with the
            // per-kind caption in the message.
            if (Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString214()), _accountKind, false) != 0)
            {
                if (showMessages)
                {
                    title = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2117()), StringTable.CachedString1480(), AppConfig.LastFileName);
                    message = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2117()), StringTable.CachedString2398(), AppConfig.LastFileName).Replace(StringTable.CachedString2399(), _kindCaption);
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                return false;
            }

            // Rows.Add with FirstRowValues copies the ClientInfo row; the table is cleared first
            // because every handler reads Rows[0].
            _accountTable.Clear();
            _accountTable.Rows.Add(StartupChecks.ClientInfo.FirstRowValues());
            // Detail query: all columns of table CachedString212 where the code column equals the
            // escaped account code, with Destination naming the result.
            accountQuery.Reset();
            accountQuery.Title = StartupChecks.DataSource;
            accountQuery.Description = StartupChecks.SessionToken;
            accountQuery.Note = StringTable.CachedString212();
            accountQuery.Name = StartupChecks.ActiveStore.AllColumns();
            accountQuery.Alias = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString849()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(_accountTable.Rows[0][StringTable.CachedString849()].ToString()), StringTable.CachedString216());
            accountQuery.Destination = StringTable.CachedString2400();
            // joinColumn carries the join for the staff query. Its Format pairs column
            // CachedString1221 of alias CachedString999, the column shown as the in-charge code,
            // with column CachedString2121 of alias CachedString846, the staff code column that
            // InChargeTextBox_Validating also filters on.
            joinColumn.Reset();
            joinColumn.Name = StartupChecks.DataSource;
            joinColumn.Type = StartupChecks.SessionToken;
            joinColumn.Length = StringTable.CachedString212();
            joinColumn.Decimals = StringTable.CachedString999();
            joinColumn.Format = string.Concat(StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString1221()), StringTable.CachedString1000(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString2121()));
            staffQuery.Reset();
            staffQuery.Title = StartupChecks.DataSource;
            staffQuery.Description = StartupChecks.SessionToken;
            staffQuery.Note = StringTable.CachedString2120();
            staffQuery.Label = StringTable.CachedString846();
            // Selects two name columns from the staff alias, CachedString2124 and
            // CachedString2123; the code below shows one of them.
            string staffColumns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString2124());
            staffColumns = string.Concat(staffColumns, StringTable.GetText37(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString2123()));
            staffQuery.Name = staffColumns;
            staffQuery.SetColumnAt(0, joinColumn);
            // Filtered on the same account code as the detail query.
            staffQuery.Alias = string.Concat(StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(_accountTable.Rows[0][StringTable.CachedString849()].ToString()), StringTable.CachedString216());
            staffQuery.Destination = StringTable.CachedString2138();
            queries[0] = accountQuery;
            queries[1] = staffQuery;
            // The code takes results[0] as the detail table and results[1] as the staff table,
            // matching their order in queries.
            DataTable[] results = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);
            // Replaces the schema-only table from the constructor. Rows[0] below needs at least
            // one detail row for the code; with none, the index throws.
            _detailTable = results[0];
            DataTable staffTable = results[1];
            AcctNameTextBox.Text = _accountTable.Rows[0][StringTable.CachedString1246()].ToString();
            AcctCNameTextBox.Text = _accountTable.Rows[0][StringTable.CachedString1247()].ToString();
            Address1TextBox.Text = _detailTable.Rows[0][StringTable.CachedString1205()].ToString();
            Address2TextBox.Text = _detailTable.Rows[0][StringTable.CachedString1207()].ToString();
            Address3TextBox.Text = _detailTable.Rows[0][StringTable.CachedString1209()].ToString();
            Address4TextBox.Text = _detailTable.Rows[0][StringTable.CachedString1211()].ToString();
            TelephoneTextBox.Text = _detailTable.Rows[0][StringTable.CachedString1213()].ToString();
            MobileTextBox.Text = _detailTable.Rows[0][StringTable.CachedString1215()].ToString();
            FaxTextBox.Text = _detailTable.Rows[0][StringTable.CachedString1216()].ToString();
            EmailTextBox.Text = _detailTable.Rows[0][StringTable.CachedString1218()].ToString();
            ContactTextBox.Text = _detailTable.Rows[0][StringTable.CachedString1219()].ToString();
            InChargeTextBox.Text = _detailTable.Rows[0][StringTable.CachedString1221()].ToString();
            // The staff name is looked up only for a non-blank in-charge code. The alternate name
            // is shown when Translator.IsSupportedLanguage returns true for the GetText4 value and
            // the alternate column is non-blank; otherwise the main name is shown. If no staff row
            // matches, the name is reset.
            if (_detailTable.Rows[0][StringTable.CachedString1221()].ToString().Trim().Length != 0)
            {
                if (staffTable.Rows.Count == 0)
                {
                    InChargeNameTextBox.Text = StringTable.GetText4();
                }
                else
                {
                    bool useAlternateName;
                    if (Translator.IsSupportedLanguage(StringTable.GetText4()))
                    {
                        useAlternateName = staffTable.Rows[0][StringTable.CachedString2123()].ToString().Trim().Length != 0;
                    }
                    else
                    {
                        useAlternateName = false;
                    }

                    if (useAlternateName)
                    {
                        InChargeNameTextBox.Text = staffTable.Rows[0][StringTable.CachedString2123()].ToString();
                    }
                    else
                    {
                        InChargeNameTextBox.Text = staffTable.Rows[0][StringTable.CachedString2124()].ToString();
                    }
                }
            }
            else
            {
                InChargeNameTextBox.Text = StringTable.GetText4();
            }

            RemarksTextBox.Text = _detailTable.Rows[0][StringTable.CachedString1222()].ToString();
            // The list is rebuilt before Text is set so the saved currency can be matched against
            // its items.
            LoadCurrencyChoices();
            ((ComboBox)CurrencyComboBox).Text = _accountTable.Rows[0][StringTable.CachedString369()].ToString();
            // The flag decides which radio is checked and where the group box's enter action
            // points, the same pairing the radio Validating handlers keep.
            if (Conversions.ToBoolean(_accountTable.Rows[0][StringTable.CachedString1250()]))
            {
                MultiCurrencyYesRadio.Checked = true;
                ScalableTextBox group = MultiCurrencyGroup;
                ScalableRadioButton yesRadio = MultiCurrencyYesRadio;
                group.SetEnterHandler(new ScalableTextBox.EnterAction(() => yesRadio.Focus()));
            }
            else
            {
                MultiCurrencyNoRadio.Checked = true;
                ScalableTextBox group = MultiCurrencyGroup;
                ScalableRadioButton noRadio = MultiCurrencyNoRadio;
                group.SetEnterHandler(new ScalableTextBox.EnterAction(() => noRadio.Focus()));
            }

            // The designer Maximum of 365 bounds the values this up-down can show.
            CreditPeriodUpDown.Value = new decimal(Conversions.ToInteger(_detailTable.Rows[0][StringTable.CachedString1223()]));
            // The four entries are rebuilt before the stored index is selected; a stored value
            // outside 0 to 3 makes the SelectedIndex assignment throw ArgumentOutOfRangeException.
            LoadCreditBaseChoices();
            ((ComboBox)CreditBaseComboBox).SelectedIndex = Conversions.ToInteger(_detailTable.Rows[0][StringTable.CachedString1226()]);
            CreditLimitNumericBox.SetValue(Conversions.ToDecimal(_detailTable.Rows[0][StringTable.CachedString1227()]));
            DiscountRateNumericBox.SetValue(Conversions.ToDecimal(_detailTable.Rows[0][StringTable.CachedString1229()]));
            // Each group combo gets a one-item list holding the saved value, which is enough for a
            // locked display; EditButton_Click loads the full lists.
            StyledComboBox groupCombo = Group1ComboBox;
            SetSingleChoice(ref groupCombo, _detailTable.Rows[0][StringTable.CachedString222()].ToString());
            Group1ComboBox = groupCombo;
            groupCombo = Group2ComboBox;
            SetSingleChoice(ref groupCombo, _detailTable.Rows[0][StringTable.CachedString223()].ToString());
            Group2ComboBox = groupCombo;
            groupCombo = Group3ComboBox;
            SetSingleChoice(ref groupCombo, _detailTable.Rows[0][StringTable.CachedString224()].ToString());
            Group3ComboBox = groupCombo;
            ((ComboBox)ConsolidationComboBox).Text = _detailTable.Rows[0][StringTable.CachedString213()].ToString();
            return true;
        }

        /// <summary>
        /// Opens the modal account search in this kind's search mode. Cancel returns focus to the
        /// code box with nothing selected; a pick puts the chosen code in the box, closes the
        /// dialog and sends the CachedString245 keys to the box.
        /// </summary>
        private void ShowAccountSearch()
        {
            AccountSearchForm accountSearch = new AccountSearchForm(_searchMode);
            if (accountSearch.ShowDialog() == DialogResult.Cancel)
            {
                accountSearch.Close();
                AcctCodeTextBox.Focus();
                AcctCodeTextBox.SelectionLength = 0;
            }
            else
            {
                AcctCodeTextBox.Text = accountSearch.GetSelectedAccountCode();
                accountSearch.Close();
                AcctCodeTextBox.Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Same flow for the staff search: it targets the in-charge box and takes SelectedValue as
        /// the code.
        /// </summary>
        private void ShowStaffSearch()
        {
            Reports.StaffSearchForm staffSearch = new Reports.StaffSearchForm();
            if (staffSearch.ShowDialog() == DialogResult.Cancel)
            {
                staffSearch.Close();
                InChargeTextBox.Focus();
                InChargeTextBox.SelectionLength = 0;
            }
            else
            {
                InChargeTextBox.Text = staffSearch.SelectedValue();
                staffSearch.Close();
                InChargeTextBox.Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Copies the text into the account row's CachedString1247 column, the one LoadRecord reads
        /// for this box.
        /// </summary>
        private void AcctCNameTextBox_Validating(object sender, CancelEventArgs e)
        {
            _accountTable.Rows[0][StringTable.CachedString1247()] = AcctCNameTextBox.Text;
        }

        /// <summary>
        /// Entering the code box refreshes the buttons, so the focus calls in New, Next, Previous
        /// and the searches update them too.
        /// </summary>
        private void AcctCodeTextBox_Enter(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        /// <summary>
        /// Escape (character 27) opens the account search, and Handled stops the key from reaching
        /// the box.
        /// </summary>
        private void AcctCodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                ShowAccountSearch();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Arms buttons from the flags and the code box. New mode before a code is accepted disarms
        /// them all. With no edit open, a blank code allows only Search and New, a code typed by
        /// the user but not yet set by code allows only Search, and any other code arms navigation,
        /// Edit, Delete and New. Save stays off in all three cases. While editing nothing changes,
        /// because Edit and PrepareNewRecord set the buttons themselves.
        /// </summary>
        private void UpdateButtonStates()
        {
            if (_isNewRecord && !_isEditing)
            {
                SearchAcctCodeButton.Armed = false;
                PreviousButton.Armed = false;
                NextButton.Armed = false;
                EditButton.Armed = false;
                DeleteButton.Armed = false;
                NewButton.Armed = false;
                SaveButton.Armed = false;
                SetAlternateMenuEnabled(false);
            }
            else if (!_isEditing)
            {
                // Blank after Trim counts as empty, so spaces alone still allow only Search and
                // New.
                if (AcctCodeTextBox.Text.Trim().Length == 0)
                {
                    SearchAcctCodeButton.Armed = true;
                    PreviousButton.Armed = false;
                    NextButton.Armed = false;
                    EditButton.Armed = false;
                    DeleteButton.Armed = false;
                    NewButton.Armed = true;
                    SaveButton.Armed = false;
                    SetAlternateMenuEnabled(false);
                }
                else if (AcctCodeTextBox.IsDirty() & !AcctCodeTextBox.IsTextSetByCode())
                {
                    // The condition above uses the non-short-circuit &, so both IsDirty and
                    // IsTextSetByCode are called every time.
                    SearchAcctCodeButton.Armed = true;
                    PreviousButton.Armed = false;
                    NextButton.Armed = false;
                    EditButton.Armed = false;
                    DeleteButton.Armed = false;
                    NewButton.Armed = false;
                    SaveButton.Armed = false;
                    SetAlternateMenuEnabled(false);
                }
                else
                {
                    // This is the only branch that enables the alternate menu.
                    SearchAcctCodeButton.Armed = true;
                    PreviousButton.Armed = true;
                    NextButton.Armed = true;
                    EditButton.Armed = true;
                    DeleteButton.Armed = true;
                    NewButton.Armed = true;
                    SaveButton.Armed = false;
                    SetAlternateMenuEnabled(true);
                }
            }
        }

        /// <summary>
        /// Each keystroke reruns the button check, so the buttons follow the typed code.
        /// </summary>
        private void AcctCodeTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        /// <summary>
        /// Runs the check again after validation to reflect the loaded or prepared record.
        /// </summary>
        private void AcctCodeTextBox_Validated(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        /// <summary>
        /// Routes leaving the code box: new mode prepares a record and otherwise an existing code
        /// is loaded; while editing neither runs, and the box is locked anyway.
        /// </summary>
        private void AcctCodeTextBox_Validating(object sender, CancelEventArgs e)
        {
            if (_isNewRecord && !_isEditing)
            {
                PrepareNewRecord(sender, e);
            }
            else if (!_isEditing)
            {
                ValidateExistingCode(sender, e);
            }
        }

        /// <summary>
        /// Turns a typed code into a new record. A blank code leaves new mode, and a code already
        /// in the store is refused with focus kept in the box. Otherwise both rows are created with
        /// defaults, the fields are unlocked with their lists loaded, and editing starts in the
        /// name box.
        /// </summary>
        private void PrepareNewRecord(object sender, CancelEventArgs e)
        {
            if (AcctCodeTextBox.Text.Trim().Length == 0)
            {
                ClearForm();
                _isNewRecord = false;
                return;
            }

            // Lookup by the typed code; any row means the code is already taken.
            StartupChecks.ClientInfo.Refresh(AcctCodeTextBox.Text);
            if (StartupChecks.ClientInfo.RowCount != 0)
            {
                string title = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2401()), StringTable.CachedString1480(), AppConfig.LastFileName);
                string message = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2401()), StringTable.CachedString2392(), AppConfig.LastFileName).Replace(StringTable.CachedString2077(), _codeCaption);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                AcctCodeTextBox.Text = StringTable.GetText4();
                // Cancel keeps focus in the code box with its text reset, so the user must pick
                // another code.
                e.Cancel = true;
                return;
            }

            // Adding new object[0] gives a row of column defaults; the lines below set the key,
            // the per-kind codes and fixed starting values.
            _accountTable.Clear();
            _accountTable.Rows.Add(new object[0]);
            _accountTable.Rows[0][StringTable.CachedString849()] = AcctCodeTextBox.Text;
            _accountTable.Rows[0][StringTable.CachedString369()] = AppConfig.ReportFormat;
            _accountTable.Rows[0][StringTable.CachedString1249()] = StringTable.CachedString311();
            _accountTable.Rows[0][StringTable.CachedString1272()] = 1;
            // Five account columns start with the per-kind default account code.
            _accountTable.Rows[0][StringTable.CachedString1273()] = _defaultAccountCode;
            _accountTable.Rows[0][StringTable.CachedString1274()] = _defaultAccountCode;
            _accountTable.Rows[0][StringTable.CachedString1275()] = _defaultAccountCode;
            _accountTable.Rows[0][StringTable.CachedString1276()] = _defaultAccountCode;
            _accountTable.Rows[0][StringTable.CachedString1277()] = _defaultAccountCode;
            _accountTable.Rows[0][StringTable.CachedString1255()] = _defaultLinkCode;
            _accountTable.Rows[0][StringTable.CachedString1075()] = true;
            _accountTable.Rows[0][StringTable.CachedString867()] = _ledgerCode;
            _accountTable.Rows[0][StringTable.CachedString214()] = _accountKind;
            // The detail row gets the same code, ledger and kind as the account row.
            _detailTable.Clear();
            _detailTable.Rows.Add(new object[0]);
            _detailTable.Rows[0][StringTable.CachedString849()] = AcctCodeTextBox.Text;
            _detailTable.Rows[0][StringTable.CachedString867()] = _ledgerCode;
            _detailTable.Rows[0][StringTable.CachedString214()] = _accountKind;
            AcctCodeTextBox.SetEditable(false);
            SearchAcctCodeButton.Armed = false;
            AcctNameTextBox.SetEditable(true);
            AcctCNameTextBox.SetEditable(true);
            Address1TextBox.SetEditable(true);
            Address2TextBox.SetEditable(true);
            Address3TextBox.SetEditable(true);
            Address4TextBox.SetEditable(true);
            TelephoneTextBox.SetEditable(true);
            MobileTextBox.SetEditable(true);
            FaxTextBox.SetEditable(true);
            EmailTextBox.SetEditable(true);
            ContactTextBox.SetEditable(true);
            InChargeTextBox.SetEditable(true);
            SearchStaffCodeButton.Armed = true;
            RemarksTextBox.SetEditable(true);
            CurrencyComboBox.SetEnabled(true);
            MultiCurrencyGroup.SetControlEnabled(true);
            MultiCurrencyPanel.WriteEnabledState(true);
            MultiCurrencyYesRadio.SetControlEnabled(true);
            MultiCurrencyNoRadio.SetControlEnabled(true);
            CreditPeriodUpDown.WriteEnabledState(true);
            CreditBaseComboBox.SetEnabled(true);
            CreditLimitNumericBox.SetActive(true);
            DiscountRateNumericBox.SetActive(true);
            Group1ComboBox.SetEnabled(true);
            Group2ComboBox.SetEnabled(true);
            Group3ComboBox.SetEnabled(true);
            ConsolidationComboBox.SetEnabled(true);
            // The full choice lists are loaded, each starting on index 0.
            StyledComboBox groupCombo = Group1ComboBox;
            LoadGroupChoices(ref groupCombo);
            Group1ComboBox = groupCombo;
            groupCombo = Group2ComboBox;
            LoadGroupChoices(ref groupCombo);
            Group2ComboBox = groupCombo;
            groupCombo = Group3ComboBox;
            LoadGroupChoices(ref groupCombo);
            Group3ComboBox = groupCombo;
            LoadConsolidationChoices();
            // Save becomes available as soon as the rows exist.
            SaveButton.Armed = true;
            // New accounts start in the ReportFormat currency with multi-currency set to No, and
            // the group box's enter action on the No radio.
            LoadCurrencyChoices();
            ((ComboBox)CurrencyComboBox).Text = AppConfig.ReportFormat;
            MultiCurrencyNoRadio.Checked = true;
            ScalableTextBox group = MultiCurrencyGroup;
            ScalableRadioButton noRadio = MultiCurrencyNoRadio;
            group.SetEnterHandler(new ScalableTextBox.EnterAction(() => noRadio.Focus()));
            // Credit base starts on its first entry.
            LoadCreditBaseChoices();
            ((ComboBox)CreditBaseComboBox).SelectedIndex = 0;
            // From here AcctCodeTextBox_Validating takes neither branch until the save outcome
            // clears the flags.
            _isEditing = true;
            AcctNameTextBox.Focus();
        }

        /// <summary>
        /// Loads the typed code unless that record is already shown. A blank code clears the form
        /// and the detail table; a failed load resets the code, clears the form and cancels the
        /// focus change.
        /// </summary>
        private void ValidateExistingCode(object sender, CancelEventArgs e)
        {
            if (AcctCodeTextBox.Text.Trim().Length == 0)
            {
                ClearForm();
                // Clearing the detail rows makes the already-loaded test below fail, so entering
                // the same code again reloads it.
                _detailTable.Clear();
                return;
            }

            bool alreadyLoaded;
            // The already-loaded test needs exactly one detail row whose code equals the box text
            // under an ordinal comparison. For example, with A001 shown, leaving the unchanged box
            // returns here without a query, while typing A002 fails the test and loads that
            // record.
            if (_detailTable.Rows.Count == 1)
            {
                alreadyLoaded = Operators.CompareString(AcctCodeTextBox.Text, _detailTable.Rows[0][StringTable.CachedString849()].ToString(), false) == 0;
            }
            else
            {
                alreadyLoaded = false;
            }

            if (alreadyLoaded)
            {
                return;
            }

            // Passing true shows the not-found or wrong-kind message before the form is reset.
            if (!LoadRecord(true))
            {
                AcctCodeTextBox.Text = StringTable.GetText4();
                ClearForm();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Copies the text into the account row column that LoadRecord reads into this box.
        /// </summary>
        private void AcctNameTextBox_Validating(object sender, CancelEventArgs e)
        {
            _accountTable.Rows[0][StringTable.CachedString1246()] = AcctNameTextBox.Text;
        }

        /// <summary>
        /// Each address line has its own detail column, the same ones LoadRecord reads; Address2 to
        /// Address4 follow this pattern.
        /// </summary>
        private void Address1TextBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1205()] = Address1TextBox.Text;
        }

        private void Address2TextBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1207()] = Address2TextBox.Text;
        }

        private void Address3TextBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1209()] = Address3TextBox.Text;
        }

        private void Address4TextBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1211()] = Address4TextBox.Text;
        }

        /// <summary>
        /// The contact, email, fax, mobile, remarks and telephone handlers each copy their box into
        /// the detail column that LoadRecord reads for it.
        /// </summary>
        private void ContactTextBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1219()] = ContactTextBox.Text;
        }

        private void EmailTextBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1218()] = EmailTextBox.Text;
        }

        private void FaxTextBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1216()] = FaxTextBox.Text;
        }

        /// <summary>
        /// Escape in the in-charge box opens the staff search, as it opens the account search from
        /// the code box.
        /// </summary>
        private void InChargeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                ShowStaffSearch();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts an in-charge code only if the staff table has it. A non-blank code is queried
        /// against the staff code column: no row shows a message, restores the code held in the
        /// detail row and cancels the focus change, while a match stores the code and shows a name.
        /// A blank box stores its text and resets the name.
        /// </summary>
        private void InChargeTextBox_Validating(object sender, CancelEventArgs e)
        {
            SchemaNode staffQuery = new SchemaNode();
            if (InChargeTextBox.Text.Trim().Length != 0)
            {
                staffQuery.Reset();
                staffQuery.Title = StartupChecks.DataSource;
                staffQuery.Description = StartupChecks.SessionToken;
                staffQuery.Note = StringTable.CachedString2120();
                staffQuery.Name = StartupChecks.ActiveStore.AllColumns();
                staffQuery.Alias = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(InChargeTextBox.Text), StringTable.CachedString216());
                staffQuery.Destination = StringTable.CachedString2138();
                DataTable staffTable = StartupChecks.ActiveStore.QueryTable(staffQuery);
                if (staffTable.Rows.Count == 0)
                {
                    string title = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2139()), StringTable.CachedString1480(), AppConfig.LastFileName);
                    string message = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2139()), StringTable.CachedString2140(), AppConfig.LastFileName);
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    // Restoring from the detail row, rather than clearing, brings back the last
                    // accepted code.
                    InChargeTextBox.Text = _detailTable.Rows[0][StringTable.CachedString1221()].ToString();
                    e.Cancel = true;
                }
                else
                {
                    _detailTable.Rows[0][StringTable.CachedString1221()] = InChargeTextBox.Text;
                    bool useAlternateName;
                    // Same name choice as LoadRecord: the alternate name when the language check
                    // passes and the alternate column is non-blank.
                    if (Translator.IsSupportedLanguage(StringTable.GetText4()))
                    {
                        useAlternateName = staffTable.Rows[0][StringTable.CachedString2123()].ToString().Trim().Length != 0;
                    }
                    else
                    {
                        useAlternateName = false;
                    }

                    if (useAlternateName)
                    {
                        InChargeNameTextBox.Text = staffTable.Rows[0][StringTable.CachedString2123()].ToString();
                    }
                    else
                    {
                        InChargeNameTextBox.Text = staffTable.Rows[0][StringTable.CachedString2124()].ToString();
                    }
                }
            }
            else
            {
                // The text is stored as typed, since Trim is used only for the test, so
                // whitespace-only text reaches the detail row unchanged.
                _detailTable.Rows[0][StringTable.CachedString1221()] = InChargeTextBox.Text;
                InChargeNameTextBox.Text = StringTable.GetText4();
            }
        }

        private void MobileTextBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1215()] = MobileTextBox.Text;
        }

        private void RemarksTextBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1222()] = RemarksTextBox.Text;
        }

        /// <summary>
        /// Like the other field handlers, this writes into Rows[0] and so depends on a record
        /// having been loaded or prepared.
        /// </summary>
        private void TelephoneTextBox_Validating(object sender, CancelEventArgs e)
        {
            _detailTable.Rows[0][StringTable.CachedString1213()] = TelephoneTextBox.Text;
        }
    }
}
