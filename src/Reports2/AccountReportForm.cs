/*
 * Builds an account report as a spreadsheet from a form where the user picks an account-code
 * range, a date range, a fiscal start, a confirmation filter, a layout, a language, a printer and,
 * in multi-branch mode, a set of branches. ReadFilter copies the controls into a ReportFilter.
 * Preview and Print pass that filter to GenerateExcelReport through a ProgressDialog, and the test
 * button calls it directly. GenerateExcelReport first calls BuildDocuments, which runs the queries
 * and stores three indexed RowCursor fields that share one key, then walks the account cursor and
 * writes one section per account into a workbook made from a template. The Load handler must pass
 * its rights check before it fills the combos and branch list and calls ResetForm, which the
 * button handlers also call after each run.
 */
using App;
using App.Controls;
using Branches;
using Localization;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Reports2
{
    /// <summary>
    /// A FileDropControl hosted on a CustomTabPage. The constructor registers the form as the
    /// page's Session, and the page's flags trigger the Reset, Preview and Print buttons through
    /// OnSettingsApplied. The constructor's flag fixes single-branch or multi-branch mode, and
    /// isMultiBranch is assigned nowhere else.
    /// </summary>
    [DesignerGenerated()]
    public class AccountReportForm : FileDropControl
    {
        /// <summary>
        /// Holds the form's choices for one run. ReadFilter fills it and passes it as the untyped
        /// state object to GenerateExcelReport and BuildDocuments, which cast it back. ReadFilter
        /// sets every field except Task, which RunReport or TestButton_Click sets just before the
        /// run starts.
        /// </summary>
        public class ReportFilter
        {
            /// <summary>
            /// Raw text of the start code box. BuildDocuments trims it only to test whether it is
            /// empty and passes the untrimmed text to EscapeValue, so a code with surrounding
            /// spaces is compared as typed.
            /// </summary>
            private string startAcctCode;

            /// <summary>
            /// Raw text of the end code box, handled the same way as the start code.
            /// StartAcctCodeBox_Validated copies the start code here when this box is blank.
            /// </summary>
            private string endAcctCode;

            /// <summary>
            /// IsoDate text of the start box. BuildDocuments compares it with
            /// DateHelper.GetCurrentCode() to decide whether the detail query gets a start-date
            /// condition. It is also the cut-off date of the opening query, and with one day
            /// subtracted it is the date printed on each opening row.
            /// </summary>
            private string startDate;

            /// <summary>
            /// IsoDate text of the end box. The detail query adds its end-date condition only when
            /// this value differs from DateHelper.GetConfiguredStamp().
            /// </summary>
            private string endDate;

            /// <summary>
            /// Comes either from the start date passed through AppHelpers.GetFormattedDate (first
            /// combo entry) or from the chosen period text passed through
            /// DateHelper.ReverseDateParts. The opening query tests each entry's date against it
            /// when summing the amounts, and ledgerBuilder.CurrentAccount receives it.
            /// </summary>
            private string fiscalStartDate;

            /// <summary>
            /// Holds one of three StringTable values chosen by the ConfirmStatusComboBox index:
            /// CachedString238, 306 or 310. BuildDocuments adds the confirmed-column condition for
            /// 306, its NOT form for 310, and nothing for any other value. The value is also passed
            /// to ledgerBuilder.ReportType.
            /// </summary>
            private string confirmStatus;

            /// <summary>
            /// Copied to ledgerBuilder.IncludeClosing before Generate. It is false unless the check
            /// box is ticked when ReadFilter runs.
            /// </summary>
            private bool includeClosingStock;

            /// <summary>
            /// Detailed changes the output only in multi-branch mode. The queries then select and
            /// group by the branch column, and the cursors are indexed and matched by code, branch
            /// and currency instead of by code and currency.
            /// </summary>
            private PrintLayout layout;

            /// <summary>
            /// Passed to QueryTables, to the title and opening-text translations and to
            /// Utilities.SelectTextOrFallback for account names. It is also compared with
            /// CachedString290 to choose which embedded workbook template is written to disk.
            /// </summary>
            private string language;

            private string printerName;

            /// <summary>
            /// GenerateExcelReport acts on two values. None opens the saved workbook with its
            /// associated program. Idle prints it through Excel and then deletes the file.
            /// </summary>
            private ProgressDialog.TaskKind task;

            /// <summary>
            /// Starts each field at a fixed value. The status and layout defaults equal what
            /// ReadFilter reads from combos at index 0 (CachedString238 and Summary), so those
            /// defaults remain when a combo index falls outside ReadFilter's switch cases.
            /// </summary>
            public ReportFilter()
            {
                startAcctCode = StringTable.GetText4();
                endAcctCode = StringTable.GetText4();
                startDate = StringTable.GetText4();
                endDate = StringTable.GetText4();
                fiscalStartDate = StringTable.GetText4();
                confirmStatus = StringTable.CachedString238();
                includeClosingStock = false;
                layout = PrintLayout.Summary;
                language = StringTable.CachedString320();
                printerName = StringTable.GetText4();
            }

            public string StartAcctCode
            {
                get { return startAcctCode; }
                set { startAcctCode = value; }
            }

            public string EndAcctCode
            {
                get { return endAcctCode; }
                set { endAcctCode = value; }
            }

            public string StartDate
            {
                get { return startDate; }
                set { startDate = value; }
            }

            public string EndDate
            {
                get { return endDate; }
                set { endDate = value; }
            }

            public string FiscalStartDate
            {
                get { return fiscalStartDate; }
                set { fiscalStartDate = value; }
            }

            public string ConfirmStatus
            {
                get { return confirmStatus; }
                set { confirmStatus = value; }
            }

            public bool IncludeClosingStock
            {
                get { return includeClosingStock; }
                set { includeClosingStock = value; }
            }

            public PrintLayout Layout
            {
                get { return layout; }
                set { layout = value; }
            }

            public string Language
            {
                get { return language; }
                set { language = value; }
            }

            public string PrinterName
            {
                get { return printerName; }
                set { printerName = value; }
            }

            /// <summary>
            /// ReadFilter never sets this property. The callers assign it after ReadFilter returns
            /// and before GenerateExcelReport reads it.
            /// </summary>
            public ProgressDialog.TaskKind Task
            {
                get { return task; }
                set { task = value; }
            }
        }

        /// <summary>
        /// The order matches the items the Load handler adds to PrintOptionsComboBox and the switch
        /// in ReadFilter: index 0 is Summary and index 1 is Detailed.
        /// </summary>
        public enum PrintLayout
        {
            Summary,
            Detailed
        }

        /// <summary>
        /// Designer container, released by Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private ScalingButton resetButton;

        private ScalingButton printButton;

        private StyledComboBox languageComboBox;

        private ScaledLabel languageLabel;

        private ScalingButton searchEndAcctButton;

        private OverwriteTextBox endAcctCodeBox;

        private ScaledLabel endAcctCodeLabel;

        private ScalingButton searchStartAcctButton;

        private OverwriteTextBox startAcctCodeBox;

        private ScaledLabel startAcctCodeLabel;

        private DateTextBox endDateBox;

        private ScaledLabel endDateLabel;

        private DateTextBox startDateBox;

        private ScaledLabel startDateLabel;

        private StyledComboBox printerComboBox;

        private ScaledLabel printerLabel;

        private ScalingButton testButton;

        private ScalingButton previewButton;

        private BranchCheckListForm branchListPanel;

        private ScaledLabel branchListLabel;

        private StyledComboBox fromFiscalDateComboBox;

        private ScaledLabel fromFiscalDateLabel;

        private StyledComboBox confirmStatusComboBox;

        private ScaledLabel confirmStatusLabel;

        private StyledComboBox printOptionsComboBox;

        private ScaledLabel printOptionsLabel;

        private ScalingCheckBox closingStockCheckBox;

        /// <summary>
        /// Set once by the constructor. It decides the 40-pixel layout shift and the hidden
        /// controls, which right the Load handler checks and whether branches are loaded. It also
        /// decides whether the report requires a checked branch and uses branch filters, branch
        /// columns and branch-keyed indexes.
        /// </summary>
        private bool isMultiBranch;

        /// <summary>
        /// Host page. It supplies Title to the rights dialog and the progress dialog, receives this
        /// form as Session, and gets three flags turned on by RegisterTabFlags.
        /// </summary>
        private CustomTabPage tabPage;

        /// <summary>
        /// Each BuildDocuments call creates a new one. GenerateExcelReport calls SaveReport on it
        /// at every return, so BuildDocuments must run before GenerateExcelReport uses this field.
        /// </summary>
        private LedgerBuilder ledgerBuilder;

        /// <summary>
        /// Rows of the account-summary query. GenerateExcelReport walks it from first to end and
        /// uses the current row's code, branch and currency fields as the key when it seeks the
        /// other two cursors.
        /// </summary>
        private RowCursor accountCursor;

        /// <summary>
        /// Detail lines, indexed with the same sort-order name as the account cursor. A Seek with
        /// an account's key lands on that account's first line, and the section loop reads forward
        /// until the key changes.
        /// </summary>
        private RowCursor detailCursor;

        /// <summary>
        /// Grouped opening sums. For each section, only the row at the seek position is read, and
        /// it becomes the section's opening-balance line.
        /// </summary>
        private RowCursor openingCursor;

        /// <summary>
        /// The current date as formatted by AppHelpers.GetFormattedDate in the Load handler. It is
        /// parsed back and advanced by one day to produce the start box's PresetText.
        /// </summary>
        private string todayText;

        /// <summary>
        /// Disposes the designer container first. The finally block makes sure the base Dispose
        /// still runs if disposing a component throws.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Creates every control and assigns it through the property setters, so the Click,
        /// KeyPress, Validating and Validated handlers are attached as each control is assigned.
        /// Account boxes convert input to upper case and accept 12 characters; date boxes accept 10
        /// and start with a zero-tick DateValue. The four buttons share the bottom row at y 591 and
        /// the branch list sits on the right at x 676. Layout is suspended while the controls are
        /// added and resumed without forcing a layout pass.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ResetButton = new ScalingButton();
            PrintButton = new ScalingButton();
            LanguageComboBox = new StyledComboBox();
            LanguageLabel = new ScaledLabel();
            SearchEndAcctButton = new ScalingButton();
            EndAcctCodeBox = new OverwriteTextBox();
            EndAcctCodeLabel = new ScaledLabel();
            SearchStartAcctButton = new ScalingButton();
            StartAcctCodeBox = new OverwriteTextBox();
            StartAcctCodeLabel = new ScaledLabel();
            EndDateBox = new DateTextBox();
            EndDateLabel = new ScaledLabel();
            StartDateBox = new DateTextBox();
            StartDateLabel = new ScaledLabel();
            PrinterComboBox = new StyledComboBox();
            PrinterLabel = new ScaledLabel();
            TestButton = new ScalingButton();
            PreviewButton = new ScalingButton();
            BranchListPanel = new BranchCheckListForm();
            BranchListLabel = new ScaledLabel();
            FromFiscalDateComboBox = new StyledComboBox();
            FromFiscalDateLabel = new ScaledLabel();
            ConfirmStatusComboBox = new StyledComboBox();
            ConfirmStatusLabel = new ScaledLabel();
            PrintOptionsComboBox = new StyledComboBox();
            PrintOptionsLabel = new ScaledLabel();
            ClosingStockCheckBox = new ScalingCheckBox();
            this.SuspendLayout();
            // 
            // Button_Reset
            // 
            ResetButton.Armed = true;
            ResetButton.ScalingEnabled = true;
            ResetButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            ResetButton.Location = new System.Drawing.Point(11, 591);
            ResetButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            ResetButton.Name = StringTable.ResetButtonName();
            ResetButton.LeftOffset = 0;
            ResetButton.WidthOffset = 0;
            ResetButton.Size = new System.Drawing.Size(110, 24);
            ResetButton.TabIndex = 190;
            ResetButton.TabStop = false;
            ResetButton.Text = StringTable.ResetButtonText();
            ResetButton.ToolTipText = StringTable.GetText4();
            ResetButton.UseVisualStyleBackColor = true;
            // 
            // Button_Print
            // 
            PrintButton.Armed = true;
            PrintButton.ScalingEnabled = true;
            PrintButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            PrintButton.Location = new System.Drawing.Point(239, 591);
            PrintButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            PrintButton.Name = StringTable.PrintButtonName();
            PrintButton.LeftOffset = 0;
            PrintButton.WidthOffset = 0;
            PrintButton.Size = new System.Drawing.Size(110, 24);
            PrintButton.TabIndex = 189;
            PrintButton.TabStop = false;
            PrintButton.Text = StringTable.PrintButtonText();
            PrintButton.ToolTipText = StringTable.GetText4();
            PrintButton.UseVisualStyleBackColor = true;
            // 
            // ComboBox_Language
            // 
            LanguageComboBox.SetEnabled(true);
            LanguageComboBox.BackColor = System.Drawing.SystemColors.Window;
            LanguageComboBox.SetNormalBackColor(System.Drawing.SystemColors.Window);
            LanguageComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            LanguageComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            LanguageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            LanguageComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            LanguageComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            LanguageComboBox.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            LanguageComboBox.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            LanguageComboBox.FormattingEnabled = true;
            LanguageComboBox.SetOwnerDrawEnabled(false);
            LanguageComboBox.Location = new System.Drawing.Point(175, 302);
            LanguageComboBox.Margin = new System.Windows.Forms.Padding(2);
            LanguageComboBox.Name = StringTable.LanguageComboBoxName();
            LanguageComboBox.SetLeftOffset(0);
            LanguageComboBox.SetWidthOffset(0);
            LanguageComboBox.Size = new System.Drawing.Size(146, 26);
            LanguageComboBox.TabIndex = 208;
            LanguageComboBox.SetStoredText(StringTable.GetText4());
            // 
            // Label_Language
            // 
            LanguageLabel.SetAppendTitleSuffix(true);
            LanguageLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            LanguageLabel.Location = new System.Drawing.Point(11, 305);
            LanguageLabel.Margin = new System.Windows.Forms.Padding(2);
            LanguageLabel.Name = StringTable.LanguageLabelName();
            LanguageLabel.SetLeftOffset(0);
            LanguageLabel.SetWidthOffset(0);
            LanguageLabel.Size = new System.Drawing.Size(160, 22);
            LanguageLabel.TabIndex = 207;
            LanguageLabel.Text = StringTable.LanguageLabelText();
            LanguageLabel.SetHintText(StringTable.GetText4());
            // 
            // Button_SearchEndAcctCode
            // 
            SearchEndAcctButton.Armed = true;
            SearchEndAcctButton.ScalingEnabled = true;
            SearchEndAcctButton.BackColor = System.Drawing.Color.Transparent;
            SearchEndAcctButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            SearchEndAcctButton.Image = AppResources.GetBitmap81();
            SearchEndAcctButton.Location = new System.Drawing.Point(299, 48);
            SearchEndAcctButton.Margin = new System.Windows.Forms.Padding(2);
            SearchEndAcctButton.Name = StringTable.SearchEndAcctButtonName();
            SearchEndAcctButton.LeftOffset = 0;
            SearchEndAcctButton.WidthOffset = 0;
            SearchEndAcctButton.Size = new System.Drawing.Size(22, 22);
            SearchEndAcctButton.TabIndex = 206;
            SearchEndAcctButton.TabStop = false;
            SearchEndAcctButton.ToolTipText = StringTable.GetText4();
            SearchEndAcctButton.UseVisualStyleBackColor = true;
            // 
            // TextBox_EndAcctCode
            // 
            EndAcctCodeBox.SetEditable(true);
            EndAcctCodeBox.BackColor = System.Drawing.SystemColors.Window;
            EndAcctCodeBox.SetDefaultBackColor(System.Drawing.SystemColors.Window);
            EndAcctCodeBox.SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            EndAcctCodeBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            EndAcctCodeBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            EndAcctCodeBox.ForeColor = System.Drawing.SystemColors.WindowText;
            EndAcctCodeBox.SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            EndAcctCodeBox.SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            EndAcctCodeBox.SetChangedSinceEnter(false);
            EndAcctCodeBox.Location = new System.Drawing.Point(175, 48);
            EndAcctCodeBox.Margin = new System.Windows.Forms.Padding(2);
            EndAcctCodeBox.MaxLength = 12;
            EndAcctCodeBox.Name = StringTable.EndAcctCodeBoxName();
            EndAcctCodeBox.SetLastSelectionStart(0);
            EndAcctCodeBox.SetLastSelectionLength(0);
            EndAcctCodeBox.Size = new System.Drawing.Size(120, 22);
            EndAcctCodeBox.TabIndex = 205;
            EndAcctCodeBox.SetStoredTag(StringTable.GetText4());
            EndAcctCodeBox.WordWrap = false;
            // 
            // Label_EndAcctCode
            // 
            EndAcctCodeLabel.SetAppendTitleSuffix(true);
            EndAcctCodeLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            EndAcctCodeLabel.Location = new System.Drawing.Point(11, 51);
            EndAcctCodeLabel.Margin = new System.Windows.Forms.Padding(2);
            EndAcctCodeLabel.Name = StringTable.EndAcctCodeLabelName();
            EndAcctCodeLabel.SetLeftOffset(0);
            EndAcctCodeLabel.SetWidthOffset(0);
            EndAcctCodeLabel.Size = new System.Drawing.Size(160, 22);
            EndAcctCodeLabel.TabIndex = 204;
            EndAcctCodeLabel.Text = StringTable.EndAcctCodeLabelText();
            EndAcctCodeLabel.SetHintText(StringTable.GetText4());
            // 
            // Button_SearchStartAcctCode
            // 
            SearchStartAcctButton.Armed = true;
            SearchStartAcctButton.ScalingEnabled = true;
            SearchStartAcctButton.BackColor = System.Drawing.Color.Transparent;
            SearchStartAcctButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            SearchStartAcctButton.Image = AppResources.GetBitmap81();
            SearchStartAcctButton.Location = new System.Drawing.Point(299, 22);
            SearchStartAcctButton.Margin = new System.Windows.Forms.Padding(2);
            SearchStartAcctButton.Name = StringTable.SearchStartAcctButtonName();
            SearchStartAcctButton.LeftOffset = 0;
            SearchStartAcctButton.WidthOffset = 0;
            SearchStartAcctButton.Size = new System.Drawing.Size(22, 22);
            SearchStartAcctButton.TabIndex = 203;
            SearchStartAcctButton.TabStop = false;
            SearchStartAcctButton.ToolTipText = StringTable.GetText4();
            SearchStartAcctButton.UseVisualStyleBackColor = true;
            // 
            // TextBox_StartAcctCode
            // 
            StartAcctCodeBox.SetEditable(true);
            StartAcctCodeBox.BackColor = System.Drawing.SystemColors.Window;
            StartAcctCodeBox.SetDefaultBackColor(System.Drawing.SystemColors.Window);
            StartAcctCodeBox.SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            StartAcctCodeBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            StartAcctCodeBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            StartAcctCodeBox.ForeColor = System.Drawing.SystemColors.WindowText;
            StartAcctCodeBox.SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            StartAcctCodeBox.SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            StartAcctCodeBox.SetChangedSinceEnter(false);
            StartAcctCodeBox.Location = new System.Drawing.Point(175, 22);
            StartAcctCodeBox.Margin = new System.Windows.Forms.Padding(2);
            StartAcctCodeBox.MaxLength = 12;
            StartAcctCodeBox.Name = StringTable.StartAcctCodeBoxName();
            StartAcctCodeBox.SetLastSelectionStart(0);
            StartAcctCodeBox.SetLastSelectionLength(0);
            StartAcctCodeBox.Size = new System.Drawing.Size(120, 22);
            StartAcctCodeBox.TabIndex = 202;
            StartAcctCodeBox.SetStoredTag(StringTable.GetText4());
            StartAcctCodeBox.WordWrap = false;
            // 
            // Label_StartAcctCode
            // 
            StartAcctCodeLabel.SetAppendTitleSuffix(true);
            StartAcctCodeLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            StartAcctCodeLabel.Location = new System.Drawing.Point(11, 25);
            StartAcctCodeLabel.Margin = new System.Windows.Forms.Padding(2);
            StartAcctCodeLabel.Name = StringTable.StartAcctCodeLabelName();
            StartAcctCodeLabel.SetLeftOffset(0);
            StartAcctCodeLabel.SetWidthOffset(0);
            StartAcctCodeLabel.Size = new System.Drawing.Size(160, 22);
            StartAcctCodeLabel.TabIndex = 201;
            StartAcctCodeLabel.Text = StringTable.StartAcctCodeLabelText();
            StartAcctCodeLabel.SetHintText(StringTable.GetText4());
            // 
            // DateBox_EndDate
            // 
            EndDateBox.UseDateMask = false;
            EndDateBox.ControlEnabled = true;
            EndDateBox.BackColor = System.Drawing.SystemColors.Window;
            EndDateBox.EnabledBackColor = System.Drawing.SystemColors.Window;
            EndDateBox.DisabledBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            EndDateBox.FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
            EndDateBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            EndDateBox.ForeColor = System.Drawing.SystemColors.WindowText;
            EndDateBox.EnabledForeColor = System.Drawing.SystemColors.WindowText;
            EndDateBox.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            EndDateBox.DateValue = new DateTime(0L);
            EndDateBox.SelectOnEnter = false;
            EndDateBox.Location = new System.Drawing.Point(175, 110);
            EndDateBox.Margin = new System.Windows.Forms.Padding(2);
            EndDateBox.MaxLength = 10;
            EndDateBox.Name = StringTable.EndDateBoxName();
            EndDateBox.CompactDate = StringTable.GetText4();
            EndDateBox.LeftInset = 0;
            EndDateBox.WidthInset = 0;
            EndDateBox.Size = new System.Drawing.Size(100, 22);
            EndDateBox.TabIndex = 200;
            EndDateBox.Text = StringTable.CachedString260();
            EndDateBox.PlaceholderText = StringTable.GetText4();
            EndDateBox.WordWrap = false;
            // 
            // Label_EndDate
            // 
            EndDateLabel.SetAppendTitleSuffix(true);
            EndDateLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            EndDateLabel.Location = new System.Drawing.Point(11, 113);
            EndDateLabel.Margin = new System.Windows.Forms.Padding(2);
            EndDateLabel.Name = StringTable.EndDateLabelName();
            EndDateLabel.SetLeftOffset(0);
            EndDateLabel.SetWidthOffset(0);
            EndDateLabel.Size = new System.Drawing.Size(157, 22);
            EndDateLabel.TabIndex = 199;
            EndDateLabel.Text = StringTable.EndDateLabelText();
            EndDateLabel.SetHintText(StringTable.GetText4());
            // 
            // DateBox_StartDate
            // 
            StartDateBox.UseDateMask = false;
            StartDateBox.ControlEnabled = true;
            StartDateBox.BackColor = System.Drawing.SystemColors.Window;
            StartDateBox.EnabledBackColor = System.Drawing.SystemColors.Window;
            StartDateBox.DisabledBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            StartDateBox.FillMode = DateTextBox.DatePreset.Custom;
            StartDateBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            StartDateBox.ForeColor = System.Drawing.SystemColors.WindowText;
            StartDateBox.EnabledForeColor = System.Drawing.SystemColors.WindowText;
            StartDateBox.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            StartDateBox.DateValue = new DateTime(0L);
            StartDateBox.SelectOnEnter = false;
            StartDateBox.Location = new System.Drawing.Point(175, 84);
            StartDateBox.Margin = new System.Windows.Forms.Padding(2);
            StartDateBox.MaxLength = 10;
            StartDateBox.Name = StringTable.StartDateBoxName();
            StartDateBox.CompactDate = StringTable.GetText4();
            StartDateBox.LeftInset = 0;
            StartDateBox.WidthInset = 0;
            StartDateBox.Size = new System.Drawing.Size(100, 22);
            StartDateBox.TabIndex = 198;
            StartDateBox.Text = StringTable.CachedString260();
            StartDateBox.PlaceholderText = StringTable.GetText4();
            StartDateBox.WordWrap = false;
            // 
            // Label_StartDate
            // 
            StartDateLabel.SetAppendTitleSuffix(true);
            StartDateLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            StartDateLabel.Location = new System.Drawing.Point(11, 87);
            StartDateLabel.Margin = new System.Windows.Forms.Padding(2);
            StartDateLabel.Name = StringTable.StartDateLabelName();
            StartDateLabel.SetLeftOffset(0);
            StartDateLabel.SetWidthOffset(0);
            StartDateLabel.Size = new System.Drawing.Size(157, 22);
            StartDateLabel.TabIndex = 197;
            StartDateLabel.Text = StringTable.StartDateLabelText();
            StartDateLabel.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_Printer
            // 
            PrinterComboBox.SetEnabled(true);
            PrinterComboBox.BackColor = System.Drawing.SystemColors.Window;
            PrinterComboBox.SetNormalBackColor(System.Drawing.SystemColors.Window);
            PrinterComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            PrinterComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            PrinterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            PrinterComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            PrinterComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            PrinterComboBox.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            PrinterComboBox.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            PrinterComboBox.FormattingEnabled = true;
            PrinterComboBox.SetOwnerDrawEnabled(false);
            PrinterComboBox.Location = new System.Drawing.Point(175, 332);
            PrinterComboBox.Margin = new System.Windows.Forms.Padding(2);
            PrinterComboBox.Name = StringTable.PrinterComboBoxName();
            PrinterComboBox.SetLeftOffset(0);
            PrinterComboBox.SetWidthOffset(0);
            PrinterComboBox.Size = new System.Drawing.Size(288, 26);
            PrinterComboBox.Sorted = true;
            PrinterComboBox.TabIndex = 210;
            PrinterComboBox.SetStoredText(StringTable.GetText4());
            // 
            // Label_Printer
            // 
            PrinterLabel.SetAppendTitleSuffix(true);
            PrinterLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            PrinterLabel.Location = new System.Drawing.Point(11, 335);
            PrinterLabel.Margin = new System.Windows.Forms.Padding(2);
            PrinterLabel.Name = StringTable.PrinterLabelName();
            PrinterLabel.SetLeftOffset(0);
            PrinterLabel.SetWidthOffset(0);
            PrinterLabel.Size = new System.Drawing.Size(160, 22);
            PrinterLabel.TabIndex = 209;
            PrinterLabel.Text = StringTable.PrinterLabelText();
            PrinterLabel.SetHintText(StringTable.GetText4());
            // 
            // Button_Test
            // 
            TestButton.Armed = true;
            TestButton.ScalingEnabled = true;
            TestButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            TestButton.Location = new System.Drawing.Point(353, 591);
            TestButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            TestButton.Name = StringTable.TestButtonName();
            TestButton.LeftOffset = 0;
            TestButton.WidthOffset = 0;
            TestButton.Size = new System.Drawing.Size(110, 24);
            TestButton.TabIndex = 217;
            TestButton.TabStop = false;
            TestButton.Text = StringTable.TestButtonText();
            TestButton.ToolTipText = StringTable.GetText4();
            TestButton.UseVisualStyleBackColor = true;
            // 
            // Button_Preview
            // 
            PreviewButton.Armed = true;
            PreviewButton.ScalingEnabled = true;
            PreviewButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            PreviewButton.Location = new System.Drawing.Point(125, 591);
            PreviewButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            PreviewButton.Name = StringTable.PreviewButtonName();
            PreviewButton.LeftOffset = 0;
            PreviewButton.WidthOffset = 0;
            PreviewButton.Size = new System.Drawing.Size(110, 24);
            PreviewButton.TabIndex = 218;
            PreviewButton.TabStop = false;
            PreviewButton.Text = StringTable.PreviewButtonText();
            PreviewButton.ToolTipText = StringTable.GetText4();
            PreviewButton.UseVisualStyleBackColor = true;
            // 
            // Panel_BranchList
            // 
            BranchListPanel.WriteEnabledState(true);
            BranchListPanel.AutoScroll = true;
            BranchListPanel.BackColor = System.Drawing.SystemColors.Window;
            BranchListPanel.WriteEnabledBackColor(System.Drawing.SystemColors.Window);
            BranchListPanel.WriteDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            BranchListPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            BranchListPanel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BranchListPanel.Location = new System.Drawing.Point(676, 51);
            BranchListPanel.Margin = new System.Windows.Forms.Padding(2);
            BranchListPanel.Name = StringTable.BranchListPanelName();
            BranchListPanel.WriteStoredMarginY(100);
            BranchListPanel.WriteStoredMarginZ(100);
            BranchListPanel.Size = new System.Drawing.Size(535, 535);
            BranchListPanel.TabIndex = 267;
            // 
            // Label_BranchList
            // 
            BranchListLabel.SetAppendTitleSuffix(true);
            BranchListLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BranchListLabel.Location = new System.Drawing.Point(676, 25);
            BranchListLabel.Margin = new System.Windows.Forms.Padding(2);
            BranchListLabel.Name = StringTable.BranchListLabelName();
            BranchListLabel.SetLeftOffset(100);
            BranchListLabel.SetWidthOffset(0);
            BranchListLabel.Size = new System.Drawing.Size(220, 22);
            BranchListLabel.TabIndex = 268;
            BranchListLabel.Text = StringTable.BranchListLabelText();
            BranchListLabel.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_FromFiscalDate
            // 
            FromFiscalDateComboBox.SetEnabled(true);
            FromFiscalDateComboBox.BackColor = System.Drawing.SystemColors.Window;
            FromFiscalDateComboBox.SetNormalBackColor(System.Drawing.SystemColors.Window);
            FromFiscalDateComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            FromFiscalDateComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            FromFiscalDateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            FromFiscalDateComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FromFiscalDateComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            FromFiscalDateComboBox.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            FromFiscalDateComboBox.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            FromFiscalDateComboBox.FormattingEnabled = true;
            FromFiscalDateComboBox.SetOwnerDrawEnabled(false);
            FromFiscalDateComboBox.Location = new System.Drawing.Point(175, 146);
            FromFiscalDateComboBox.Margin = new System.Windows.Forms.Padding(2);
            FromFiscalDateComboBox.Name = StringTable.FromFiscalDateComboBoxName();
            FromFiscalDateComboBox.SetLeftOffset(0);
            FromFiscalDateComboBox.SetWidthOffset(0);
            FromFiscalDateComboBox.Size = new System.Drawing.Size(146, 26);
            FromFiscalDateComboBox.TabIndex = 272;
            FromFiscalDateComboBox.SetStoredText(StringTable.GetText4());
            // 
            // Label_FromFiscalDate
            // 
            FromFiscalDateLabel.SetAppendTitleSuffix(true);
            FromFiscalDateLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FromFiscalDateLabel.Location = new System.Drawing.Point(11, 149);
            FromFiscalDateLabel.Margin = new System.Windows.Forms.Padding(2);
            FromFiscalDateLabel.Name = StringTable.FromFiscalDateLabelName();
            FromFiscalDateLabel.SetLeftOffset(0);
            FromFiscalDateLabel.SetWidthOffset(0);
            FromFiscalDateLabel.Size = new System.Drawing.Size(160, 22);
            FromFiscalDateLabel.TabIndex = 271;
            FromFiscalDateLabel.Text = StringTable.FromFiscalDateLabelText();
            FromFiscalDateLabel.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_ConfirmStatus
            // 
            ConfirmStatusComboBox.SetEnabled(true);
            ConfirmStatusComboBox.BackColor = System.Drawing.SystemColors.Window;
            ConfirmStatusComboBox.SetNormalBackColor(System.Drawing.SystemColors.Window);
            ConfirmStatusComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            ConfirmStatusComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            ConfirmStatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ConfirmStatusComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ConfirmStatusComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            ConfirmStatusComboBox.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            ConfirmStatusComboBox.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            ConfirmStatusComboBox.FormattingEnabled = true;
            ConfirmStatusComboBox.SetOwnerDrawEnabled(false);
            ConfirmStatusComboBox.Location = new System.Drawing.Point(175, 186);
            ConfirmStatusComboBox.Margin = new System.Windows.Forms.Padding(2);
            ConfirmStatusComboBox.Name = StringTable.ConfirmStatusComboBoxName();
            ConfirmStatusComboBox.SetLeftOffset(0);
            ConfirmStatusComboBox.SetWidthOffset(0);
            ConfirmStatusComboBox.Size = new System.Drawing.Size(146, 26);
            ConfirmStatusComboBox.TabIndex = 270;
            ConfirmStatusComboBox.SetStoredText(StringTable.GetText4());
            // 
            // Label_ConfirmStatus
            // 
            ConfirmStatusLabel.SetAppendTitleSuffix(true);
            ConfirmStatusLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ConfirmStatusLabel.Location = new System.Drawing.Point(11, 189);
            ConfirmStatusLabel.Margin = new System.Windows.Forms.Padding(2);
            ConfirmStatusLabel.Name = StringTable.ConfirmStatusLabelName();
            ConfirmStatusLabel.SetLeftOffset(0);
            ConfirmStatusLabel.SetWidthOffset(0);
            ConfirmStatusLabel.Size = new System.Drawing.Size(160, 22);
            ConfirmStatusLabel.TabIndex = 269;
            ConfirmStatusLabel.Text = StringTable.ConfirmStatusLabelText();
            ConfirmStatusLabel.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_PrintOptions
            // 
            PrintOptionsComboBox.SetEnabled(true);
            PrintOptionsComboBox.BackColor = System.Drawing.SystemColors.Window;
            PrintOptionsComboBox.SetNormalBackColor(System.Drawing.SystemColors.Window);
            PrintOptionsComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            PrintOptionsComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            PrintOptionsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            PrintOptionsComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            PrintOptionsComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            PrintOptionsComboBox.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            PrintOptionsComboBox.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            PrintOptionsComboBox.FormattingEnabled = true;
            PrintOptionsComboBox.SetOwnerDrawEnabled(false);
            PrintOptionsComboBox.Location = new System.Drawing.Point(175, 262);
            PrintOptionsComboBox.Margin = new System.Windows.Forms.Padding(2);
            PrintOptionsComboBox.Name = StringTable.PrintOptionsComboBoxName();
            PrintOptionsComboBox.SetLeftOffset(0);
            PrintOptionsComboBox.SetWidthOffset(0);
            PrintOptionsComboBox.Size = new System.Drawing.Size(208, 26);
            PrintOptionsComboBox.TabIndex = 274;
            PrintOptionsComboBox.SetStoredText(StringTable.GetText4());
            // 
            // Label_PrintOptions
            // 
            PrintOptionsLabel.SetAppendTitleSuffix(true);
            PrintOptionsLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            PrintOptionsLabel.Location = new System.Drawing.Point(11, 265);
            PrintOptionsLabel.Margin = new System.Windows.Forms.Padding(2);
            PrintOptionsLabel.Name = StringTable.PrintOptionsLabelName();
            PrintOptionsLabel.SetLeftOffset(0);
            PrintOptionsLabel.SetWidthOffset(0);
            PrintOptionsLabel.Size = new System.Drawing.Size(160, 22);
            PrintOptionsLabel.TabIndex = 273;
            PrintOptionsLabel.Text = StringTable.PrintOptionsLabelText();
            PrintOptionsLabel.SetHintText(StringTable.GetText4());
            // 
            // CheckBox_ClosingStock
            // 
            ClosingStockCheckBox.SetEnabled(true);
            ClosingStockCheckBox.SetScaleTextEnabled(true);
            ClosingStockCheckBox.BackColor = System.Drawing.SystemColors.Control;
            ClosingStockCheckBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClosingStockCheckBox.Location = new System.Drawing.Point(175, 226);
            ClosingStockCheckBox.Margin = new System.Windows.Forms.Padding(2);
            ClosingStockCheckBox.Name = StringTable.ClosingStockCheckBoxName();
            ClosingStockCheckBox.SetUseAltHandlers(false);
            ClosingStockCheckBox.SetParentOffset(0);
            ClosingStockCheckBox.SetWidthOffset(0);
            ClosingStockCheckBox.Size = new System.Drawing.Size(288, 22);
            ClosingStockCheckBox.TabIndex = 275;
            ClosingStockCheckBox.Text = StringTable.ClosingStockCheckBoxText();
            ClosingStockCheckBox.SetStoredText(StringTable.GetText4());
            ClosingStockCheckBox.UseVisualStyleBackColor = false;
            // 
            // AccountReportForm
            // 
            this.Controls.Add(ClosingStockCheckBox);
            this.Controls.Add(PrintOptionsComboBox);
            this.Controls.Add(PrintOptionsLabel);
            this.Controls.Add(FromFiscalDateComboBox);
            this.Controls.Add(FromFiscalDateLabel);
            this.Controls.Add(ConfirmStatusComboBox);
            this.Controls.Add(ConfirmStatusLabel);
            this.Controls.Add(BranchListPanel);
            this.Controls.Add(BranchListLabel);
            this.Controls.Add(PreviewButton);
            this.Controls.Add(TestButton);
            this.Controls.Add(PrinterComboBox);
            this.Controls.Add(PrinterLabel);
            this.Controls.Add(LanguageComboBox);
            this.Controls.Add(LanguageLabel);
            this.Controls.Add(SearchEndAcctButton);
            this.Controls.Add(EndAcctCodeBox);
            this.Controls.Add(EndAcctCodeLabel);
            this.Controls.Add(SearchStartAcctButton);
            this.Controls.Add(StartAcctCodeBox);
            this.Controls.Add(StartAcctCodeLabel);
            this.Controls.Add(EndDateBox);
            this.Controls.Add(EndDateLabel);
            this.Controls.Add(StartDateBox);
            this.Controls.Add(StartDateLabel);
            this.Controls.Add(ResetButton);
            this.Controls.Add(PrintButton);
            this.Name = StringTable.AccountReportFormName();
            this.Padding = new System.Windows.Forms.Padding(9);
            base.WriteStoredOffsetY(200);
            this.Size = new System.Drawing.Size(1232, 626);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The setter follows the VB WithEvents pattern: it removes the handler from the old
        /// control and adds it to the new one, so reassigning the control never leaves two
        /// subscriptions. Removal works with a freshly created delegate because delegates for the
        /// same method and target compare equal. MethodImplOptions.Synchronized makes the setter
        /// lock on the form instance.
        /// </summary>
        internal virtual ScalingButton ResetButton
        {
            get { return resetButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ResetButton_Click);
                if (resetButton != null)
                    resetButton.Click -= handler;
                resetButton = value;
                if (resetButton != null)
                    resetButton.Click += handler;
            }
        }

        /// <summary>
        /// Same pattern; the Click handler starts a run that prints.
        /// </summary>
        internal virtual ScalingButton PrintButton
        {
            get { return printButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(PrintButton_Click);
                if (printButton != null)
                    printButton.Click -= handler;
                printButton = value;
                if (printButton != null)
                    printButton.Click += handler;
            }
        }

        internal virtual StyledComboBox LanguageComboBox
        {
            get { return languageComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { languageComboBox = value; }
        }

        internal virtual ScaledLabel LanguageLabel
        {
            get { return languageLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { languageLabel = value; }
        }

        /// <summary>
        /// Same pattern. This button and the Escape key in the end code box both open the account
        /// lookup for the end code.
        /// </summary>
        internal virtual ScalingButton SearchEndAcctButton
        {
            get { return searchEndAcctButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(SearchEndAcctButton_Click);
                if (searchEndAcctButton != null)
                    searchEndAcctButton.Click -= handler;
                searchEndAcctButton = value;
                if (searchEndAcctButton != null)
                    searchEndAcctButton.Click += handler;
            }
        }

        /// <summary>
        /// Only KeyPress is wired here, for the Escape lookup. The end box has no Validated handler
        /// of its own.
        /// </summary>
        internal virtual OverwriteTextBox EndAcctCodeBox
        {
            get { return endAcctCodeBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyPressEventHandler handler = new KeyPressEventHandler(EndAcctCodeBox_KeyPress);
                if (endAcctCodeBox != null)
                    endAcctCodeBox.KeyPress -= handler;
                endAcctCodeBox = value;
                if (endAcctCodeBox != null)
                    endAcctCodeBox.KeyPress += handler;
            }
        }

        internal virtual ScaledLabel EndAcctCodeLabel
        {
            get { return endAcctCodeLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { endAcctCodeLabel = value; }
        }

        internal virtual ScalingButton SearchStartAcctButton
        {
            get { return searchStartAcctButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(SearchStartAcctButton_Click);
                if (searchStartAcctButton != null)
                    searchStartAcctButton.Click -= handler;
                searchStartAcctButton = value;
                if (searchStartAcctButton != null)
                    searchStartAcctButton.Click += handler;
            }
        }

        /// <summary>
        /// Wires two handlers to the same box: KeyPress for the Escape lookup, and Validated, which
        /// copies the start code into a blank end box.
        /// </summary>
        internal virtual OverwriteTextBox StartAcctCodeBox
        {
            get { return startAcctCodeBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyPressEventHandler keyHandler = new KeyPressEventHandler(StartAcctCodeBox_KeyPress);
                EventHandler validatedHandler = new EventHandler(StartAcctCodeBox_Validated);
                if (startAcctCodeBox != null)
                {
                    startAcctCodeBox.KeyPress -= keyHandler;
                    startAcctCodeBox.Validated -= validatedHandler;
                }
                startAcctCodeBox = value;
                if (startAcctCodeBox != null)
                {
                    startAcctCodeBox.KeyPress += keyHandler;
                    startAcctCodeBox.Validated += validatedHandler;
                }
            }
        }

        internal virtual ScaledLabel StartAcctCodeLabel
        {
            get { return startAcctCodeLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { startAcctCodeLabel = value; }
        }

        /// <summary>
        /// Uses Validating rather than Validated so the handler can cancel and keep focus in the
        /// end box while the range is reversed.
        /// </summary>
        internal virtual DateTextBox EndDateBox
        {
            get { return endDateBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler handler = new CancelEventHandler(EndDateBox_Validating);
                if (endDateBox != null)
                    endDateBox.Validating -= handler;
                endDateBox = value;
                if (endDateBox != null)
                    endDateBox.Validating += handler;
            }
        }

        internal virtual ScaledLabel EndDateLabel
        {
            get { return endDateLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { endDateLabel = value; }
        }

        /// <summary>
        /// Validated runs only after focus has left the start box. It moves the end date forward
        /// when the start date passes it, so changing the start date alone does not leave a
        /// reversed range.
        /// </summary>
        internal virtual DateTextBox StartDateBox
        {
            get { return startDateBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(StartDateBox_Validated);
                if (startDateBox != null)
                    startDateBox.Validated -= handler;
                startDateBox = value;
                if (startDateBox != null)
                    startDateBox.Validated += handler;
            }
        }

        internal virtual ScaledLabel StartDateLabel
        {
            get { return startDateLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { startDateLabel = value; }
        }

        internal virtual StyledComboBox PrinterComboBox
        {
            get { return printerComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { printerComboBox = value; }
        }

        internal virtual ScaledLabel PrinterLabel
        {
            get { return printerLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { printerLabel = value; }
        }

        /// <summary>
        /// Its Click handler runs the report on the calling thread without a dialog. The Load
        /// handler hides the button unless DataStore.DebuggerAttached is true.
        /// </summary>
        internal virtual ScalingButton TestButton
        {
            get { return testButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(TestButton_Click);
                if (testButton != null)
                    testButton.Click -= handler;
                testButton = value;
                if (testButton != null)
                    testButton.Click += handler;
            }
        }

        /// <summary>
        /// Same pattern; the Click handler starts a run that opens the finished file.
        /// </summary>
        internal virtual ScalingButton PreviewButton
        {
            get { return previewButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(PreviewButton_Click);
                if (previewButton != null)
                    previewButton.Click -= handler;
                previewButton = value;
                if (previewButton != null)
                    previewButton.Click += handler;
            }
        }

        internal virtual BranchCheckListForm BranchListPanel
        {
            get { return branchListPanel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { branchListPanel = value; }
        }

        internal virtual ScaledLabel BranchListLabel
        {
            get { return branchListLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { branchListLabel = value; }
        }

        internal virtual StyledComboBox FromFiscalDateComboBox
        {
            get { return fromFiscalDateComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { fromFiscalDateComboBox = value; }
        }

        internal virtual ScaledLabel FromFiscalDateLabel
        {
            get { return fromFiscalDateLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { fromFiscalDateLabel = value; }
        }

        internal virtual StyledComboBox ConfirmStatusComboBox
        {
            get { return confirmStatusComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { confirmStatusComboBox = value; }
        }

        internal virtual ScaledLabel ConfirmStatusLabel
        {
            get { return confirmStatusLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { confirmStatusLabel = value; }
        }

        internal virtual StyledComboBox PrintOptionsComboBox
        {
            get { return printOptionsComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { printOptionsComboBox = value; }
        }

        internal virtual ScaledLabel PrintOptionsLabel
        {
            get { return printOptionsLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { printOptionsLabel = value; }
        }

        internal virtual ScalingCheckBox ClosingStockCheckBox
        {
            get { return closingStockCheckBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { closingStockCheckBox = value; }
        }

        /// <summary>
        /// Clears the tabPage field before InitializeComponent and sets it afterwards. In
        /// single-branch mode the language and printer rows move up 40 pixels: the language combo
        /// goes from y 302 to 262, the position of the hidden print-options combo. The branch list
        /// is hidden as well. Because the print-options combo stays hidden at index 0 after
        /// ResetForm, ReadFilter then always yields Summary.
        /// </summary>
        public AccountReportForm(CustomTabPage tabPage, bool multiBranch)
        {
            Load += new EventHandler(AccountReportForm_Load);
            this.tabPage = null;
            InitializeComponent();
            this.tabPage = tabPage;
            isMultiBranch = multiBranch;
            this.tabPage.Session = this;
            if (!isMultiBranch)
            {
                LanguageLabel.Top = LanguageLabel.Top - 40;
                LanguageComboBox.Top = LanguageComboBox.Top - 40;
                PrinterLabel.Top = PrinterLabel.Top - 40;
                PrinterComboBox.Top = PrinterComboBox.Top - 40;
                PrintOptionsLabel.Visible = false;
                PrintOptionsComboBox.Visible = false;
                BranchListLabel.Visible = false;
                BranchListPanel.Visible = false;
            }
        }

        /// <summary>
        /// TaskKind.None makes GenerateExcelReport open the saved workbook instead of printing it.
        /// </summary>
        private void PreviewButton_Click(object sender, EventArgs e)
        {
            this.RunReport(ProgressDialog.TaskKind.None);
        }

        /// <summary>
        /// TaskKind.Idle selects the Excel print path and also makes RunReport pass the printer
        /// combo's text to the dialog.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            this.RunReport(ProgressDialog.TaskKind.Idle);
        }

        /// <summary>
        /// Copies the controls into a filter and refuses a multi-branch run with no checked branch.
        /// Otherwise it sets the filter's Task and runs GenerateExcelReport as the dialog's worker
        /// predicate. The dialog is modal, and the form is reset after ShowDialog returns.
        /// </summary>
        private void RunReport(ProgressDialog.TaskKind task)
        {
            ReportFilter filter = this.ReadFilter();
            // The check runs after ReadFilter but before any query, so an empty branch selection
            // never reaches BuildDocuments.
            if (isMultiBranch && BranchListPanel.CountChecked() == 0)
            {
                // The title and message are looked up under this form's object path plus
                // BranchCheckKey, using AppConfig.LastFileName as the language argument, and are
                // shown with the Hand icon.
                string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchCheckKey(), StringTable.ErrorTitleKey(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchCheckKey(), StringTable.NoBranchSelectedKey(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                filter.Task = task;
                ProgressDialog dialog = new ProgressDialog(tabPage.Title, task, filter);
                dialog.SetPredicate(new ProgressDialog.WorkerPredicate(this.GenerateExcelReport));
                if (task == ProgressDialog.TaskKind.Idle)
                    dialog.SetPrinterName(PrinterComboBox.Text);
                dialog.ShowDialog();
                this.ResetForm();
            }
        }

        /// <summary>
        /// Only this handler unchecks the branch boxes; ResetForm does not. A finished run
        /// therefore keeps the branch selection, while the Reset button clears it.
        /// </summary>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            if (isMultiBranch)
                BranchListPanel.UncheckAll();
            this.ResetForm();
        }

        /// <summary>
        /// Both search buttons call LookupAccount, as does Escape in either code box; only the
        /// target box differs.
        /// </summary>
        private void SearchEndAcctButton_Click(object sender, EventArgs e)
        {
            this.LookupAccount(EndAcctCodeBox);
        }

        private void SearchStartAcctButton_Click(object sender, EventArgs e)
        {
            this.LookupAccount(StartAcctCodeBox);
        }

        /// <summary>
        /// Runs the same branch check as RunReport, then calls GenerateExcelReport with no dialog
        /// and no worker. Cancellation checks and progress reports are skipped, and because Task is
        /// None the finished file is opened.
        /// </summary>
        private void TestButton_Click(object sender, EventArgs e)
        {
            ReportFilter filter = this.ReadFilter();
            if (isMultiBranch && BranchListPanel.CountChecked() == 0)
            {
                string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchCheckKey(), StringTable.ErrorTitleKey(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchCheckKey(), StringTable.NoBranchSelectedKey(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                filter.Task = ProgressDialog.TaskKind.None;
                this.GenerateExcelReport(filter, null, null);
                this.ResetForm();
            }
        }

        /// <summary>
        /// Compares the two IsoDate strings with a binary string comparison, so the check is
        /// correct only when both strings sort in date order. When the end sorts before the start,
        /// it shows the translated DateCheckKey error and sets Cancel, which keeps focus in the end
        /// box until the range is fixed.
        /// </summary>
        private void EndDateBox_Validating(object sender, CancelEventArgs e)
        {
            if (Operators.CompareString(EndDateBox.IsoDate, StartDateBox.IsoDate, false) < 0)
            {
                string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DateCheckKey(), StringTable.ErrorTitleKey(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DateCheckKey(), StringTable.InvalidDateRangeKey(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// When the start sorts after the end, the start date is written into the end box through
        /// CompactDate, which gives a one-day range. An equal or earlier start leaves the end box
        /// unchanged.
        /// </summary>
        private void StartDateBox_Validated(object sender, EventArgs e)
        {
            if (Operators.CompareString(StartDateBox.IsoDate, EndDateBox.IsoDate, false) > 0)
                EndDateBox.CompactDate = StartDateBox.IsoDate;
        }

        /// <summary>
        /// Maps the three page flags that RegisterTabFlags turns on to TryClick on the Reset,
        /// Preview and Print buttons. Any other flag falls through the switch with no effect.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
                case CustomTabPage.TabPageFlag.Slot2:
                    {
                        ResetButton.TryClick();
                        return;
                    }

                case CustomTabPage.TabPageFlag.Slot3:
                    {
                        PreviewButton.TryClick();
                        return;
                    }

                case CustomTabPage.TabPageFlag.Slot4:
                    {
                        PrintButton.TryClick();
                        return;
                    }
            }
        }

        /// <summary>
        /// The Load handler calls this only after the rights check passes, so a page that is denied
        /// access never turns these flags on.
        /// </summary>
        private void RegisterTabFlags()
        {
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
        }

        /// <summary>
        /// Runs one account query to set ProcessSubLedger, then configures and generates
        /// ledgerBuilder. It then builds three query descriptions (account summary, detail lines,
        /// opening sums), runs them in one QueryTables call and stores the results as indexed
        /// cursors in fields. It returns false only when the worker has a pending cancellation at
        /// one of its two checkpoints; otherwise it reports 10 and 30 percent and returns true.
        /// With a null worker it returns true unless something throws.
        /// </summary>
        public bool BuildDocuments(object state, ProgressDialog dialog, BackgroundWorker worker)
        {
            bool result;
            ReportFilter filter = (ReportFilter)state;
            ColumnDef joinColumn = new ColumnDef();
            ColumnDef openingJoinColumn = new ColumnDef();
            SchemaNode mainQuery = new SchemaNode();
            SchemaNode detailQuery = new SchemaNode();
            SchemaNode openingQuery = new SchemaNode();
            SchemaNode[] queries = new SchemaNode[3];
            // The join column links the two tables through the TableColumn expressions joined by
            // CachedString1000. The same settings are reset and filled again for the summary query
            // and a third time, as openingJoinColumn, for the opening query.
            joinColumn.Reset();
            joinColumn.Name = StartupChecks.DataSource;
            joinColumn.Type = StartupChecks.SessionToken;
            joinColumn.Length = StringTable.CachedString866();
            joinColumn.Decimals = StringTable.CachedString999();
            joinColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            mainQuery.Reset();
            mainQuery.Title = StartupChecks.DataSource;
            mainQuery.Description = StartupChecks.SessionToken;
            mainQuery.Note = StringTable.CachedString864();
            mainQuery.Label = StringTable.CachedString846();
            mainQuery.Flagged = true;
            string columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            mainQuery.Name = columns;
            mainQuery.SetColumnAt(0, joinColumn);
            // The first query's condition starts from the account flag column alone. The
            // account-range rule is repeated in all four queries: start only adds one
            // CachedString857 comparison with the start code, end only adds one CachedString859
            // comparison with the end code, both add both, and neither adds nothing. Emptiness is
            // tested after Trim, so a box holding only spaces counts as empty.
            string condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.AccountFlagColumn());
            if (filter.StartAcctCode.Trim().Length > 0 && filter.EndAcctCode.Trim().Length == 0)
            {
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(filter.StartAcctCode) + StringTable.CachedString216();
            }
            else
            {
                if (filter.StartAcctCode.Trim().Length == 0 && filter.EndAcctCode.Trim().Length > 0)
                {
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(filter.EndAcctCode) + StringTable.CachedString216();
                }
                else
                {
                    if (filter.StartAcctCode.Trim().Length > 0 && filter.EndAcctCode.Trim().Length > 0)
                    {
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(filter.StartAcctCode) + StringTable.CachedString216();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(filter.EndAcctCode) + StringTable.CachedString216();
                    }
                }
            }
            mainQuery.Alias = condition;
            mainQuery.Destination = StringTable.AccountListAlias();
            // Only the row count of this first result is used: a non-empty list sets
            // ProcessSubLedger to true before Generate.
            RowCursor accounts = new RowCursor(StartupChecks.ActiveStore.QueryTable(mainQuery));
            // A new builder for each run. Its dates, report type, closing flag and, in
            // multi-branch mode, the branch panel as Footer are set before Generate. Each later
            // query starts from its BuildFileLink output, which is called here only after
            // Generate.
            ledgerBuilder = new LedgerBuilder();
            ledgerBuilder.CurrentAccount = filter.FiscalStartDate;
            ledgerBuilder.RangeEnd = filter.StartDate;
            ledgerBuilder.RangeStart = filter.EndDate;
            if (isMultiBranch)
                ledgerBuilder.Footer = BranchListPanel;
            ledgerBuilder.ReportType = filter.ConfirmStatus;
            ledgerBuilder.HasPriorPeriod = false;
            ledgerBuilder.IncludeClosing = filter.IncludeClosingStock;
            ledgerBuilder.IncludeRange = false;
            // IIf returns a boxed true or false, and Conversions.ToBoolean unboxes it, so the
            // result equals Count() > 0.
            ledgerBuilder.ProcessSubLedger = Conversions.ToBoolean(Interaction.IIf(accounts.Count() > 0, true, false));
            ledgerBuilder.Generate();
            // mainQuery and joinColumn are reset and filled again for the summary query. The first
            // query's result is already held in the local accounts cursor, so reusing these
            // objects loses nothing.
            joinColumn.Reset();
            joinColumn.Name = StartupChecks.DataSource;
            joinColumn.Type = StartupChecks.SessionToken;
            joinColumn.Length = StringTable.CachedString866();
            joinColumn.Decimals = StringTable.CachedString999();
            joinColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            mainQuery.Reset();
            mainQuery.Title = StartupChecks.DataSource;
            mainQuery.Description = StartupChecks.SessionToken;
            mainQuery.Note = StringTable.CachedString864();
            mainQuery.Label = StringTable.CachedString846();
            mainQuery.Flagged = true;
            columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            // In multi-branch Detailed layout the branch column is added so each account is split
            // per branch. The same test guards the branch column in the opening query's columns
            // and grouping, and the branch part of every cursor index and Seek key, so all of them
            // change together.
            if (isMultiBranch && filter.Layout == PrintLayout.Detailed)
                columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString227());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.AccountNameColumn());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.AccountAltNameColumn());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.AccountFlagColumn());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.AccountKindColumn());
            mainQuery.Name = columns;
            mainQuery.SetColumnAt(0, joinColumn);
            condition = ledgerBuilder.BuildFileLink(StringTable.CachedString846());
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            // After the ledger link, the summary keeps only accounts that pass the posting-flag
            // column test given by StringTable.PostingCondition.
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.PostingFlagColumn()) + StringTable.PostingCondition();
            // The summary query filters by branch only in Detailed layout. The detail and opening
            // queries filter by branch whenever the form is in multi-branch mode.
            if (isMultiBranch && filter.Layout == PrintLayout.Detailed)
                condition = condition + BranchListPanel.BuildQuery(StringTable.CachedString846(), true);
            if (filter.StartAcctCode.Trim().Length > 0 && filter.EndAcctCode.Trim().Length == 0)
            {
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(filter.StartAcctCode) + StringTable.CachedString216();
            }
            else
            {
                if (filter.StartAcctCode.Trim().Length == 0 && filter.EndAcctCode.Trim().Length > 0)
                {
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(filter.EndAcctCode) + StringTable.CachedString216();
                }
                else
                {
                    if (filter.StartAcctCode.Trim().Length > 0 && filter.EndAcctCode.Trim().Length > 0)
                    {
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(filter.StartAcctCode) + StringTable.CachedString216();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(filter.EndAcctCode) + StringTable.CachedString216();
                    }
                }
            }
            mainQuery.Alias = condition;
            mainQuery.Destination = StringTable.AccountSummaryAlias();
            // The detail query has no join column. It selects the two reference columns, the date,
            // the code and the currency, plus descriptions and both amount columns.
            detailQuery.Reset();
            detailQuery.Title = StartupChecks.DataSource;
            detailQuery.Description = StartupChecks.SessionToken;
            detailQuery.Note = StringTable.CachedString864();
            detailQuery.Label = StringTable.CachedString846();
            columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            // The branch column is selected for detail lines whenever AppConfig.IsVerbose is set,
            // in either layout, because GenerateExcelReport writes it to the branch column only in
            // verbose mode.
            if (AppConfig.IsVerbose)
                columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString227());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.DescriptionColumn());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.AltDescriptionColumn());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.AmountColumn());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            detailQuery.Name = columns;
            condition = ledgerBuilder.BuildFileLink(StringTable.CachedString846());
            if (isMultiBranch)
                condition = condition + BranchListPanel.BuildQuery(StringTable.CachedString846(), true);
            if (filter.StartAcctCode.Trim().Length > 0 && filter.EndAcctCode.Trim().Length == 0)
            {
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(filter.StartAcctCode) + StringTable.CachedString216();
            }
            else
            {
                if (filter.StartAcctCode.Trim().Length == 0 && filter.EndAcctCode.Trim().Length > 0)
                {
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(filter.EndAcctCode) + StringTable.CachedString216();
                }
                else
                {
                    if (filter.StartAcctCode.Trim().Length > 0 && filter.EndAcctCode.Trim().Length > 0)
                    {
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(filter.StartAcctCode) + StringTable.CachedString216();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(filter.EndAcctCode) + StringTable.CachedString216();
                    }
                }
            }
            // Date conditions: the start comparison (CachedString857) is added unless StartDate
            // equals DateHelper.GetCurrentCode(), and the end comparison (CachedString859) is
            // added unless EndDate equals DateHelper.GetConfiguredStamp(). The four combinations
            // give start only, end only, both, or no date condition.
            if (Operators.CompareString(filter.StartDate, DateHelper.GetCurrentCode(), false) != 0 && Operators.CompareString(filter.EndDate, DateHelper.GetConfiguredStamp(), false) == 0)
            {
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(filter.StartDate) + StringTable.CachedString216();
            }
            else
            {
                if (Operators.CompareString(filter.StartDate, DateHelper.GetCurrentCode(), false) == 0 && Operators.CompareString(filter.EndDate, DateHelper.GetConfiguredStamp(), false) != 0)
                {
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(filter.EndDate) + StringTable.CachedString216();
                }
                else
                {
                    if (Operators.CompareString(filter.StartDate, DateHelper.GetCurrentCode(), false) != 0 && Operators.CompareString(filter.EndDate, DateHelper.GetConfiguredStamp(), false) != 0)
                    {
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(filter.StartDate) + StringTable.CachedString216();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(filter.EndDate) + StringTable.CachedString216();
                    }
                }
            }
            // Confirmation filter: CachedString306, from combo index 1, adds the confirmed column
            // as a bare condition. CachedString310, from index 2, adds it behind NOT. Index 0 adds
            // nothing.
            if (Operators.CompareString(filter.ConfirmStatus, StringTable.CachedString306(), false) == 0)
            {
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ConfirmedColumn());
            }
            else
            {
                if (Operators.CompareString(filter.ConfirmStatus, StringTable.CachedString310(), false) == 0)
                {
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ConfirmedColumn());
                }
            }
            detailQuery.Alias = condition;
            // Detail lines are ordered by date, then by the two columns that GenerateExcelReport
            // joins into the reference cell, then by CachedString305. Seek relies on the cursor
            // index added later, not on this order.
            string ordering = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856());
            ordering = ordering + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
            ordering = ordering + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
            ordering = ordering + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
            detailQuery.Mapping = ordering;
            detailQuery.Destination = StringTable.DetailAlias();
            // The opening query reuses the same join settings through its own ColumnDef, so
            // changing one join means changing all three copies.
            openingJoinColumn.Reset();
            openingJoinColumn.Name = StartupChecks.DataSource;
            openingJoinColumn.Type = StartupChecks.SessionToken;
            openingJoinColumn.Length = StringTable.CachedString866();
            openingJoinColumn.Decimals = StringTable.CachedString999();
            openingJoinColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            openingQuery.Reset();
            openingQuery.Title = StartupChecks.DataSource;
            openingQuery.Description = StartupChecks.SessionToken;
            openingQuery.Note = StringTable.CachedString864();
            openingQuery.Label = StringTable.CachedString846();
            columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            if (isMultiBranch && filter.Layout == PrintLayout.Detailed)
                columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString227());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            // Each opening amount column is wrapped in IfExpression with the same test: the row's
            // date compared with FiscalStartDate using CachedString859, and the entry not flagged
            // in ClosingEntryColumn. The expression chooses between CachedString272 and the amount
            // depending on that test. It is aliased back to its source column name, so
            // GenerateExcelReport reads opening and detail amounts under the same names.
            string caseCondition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(filter.FiscalStartDate) + StringTable.CachedString216();
            caseCondition = caseCondition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            caseCondition = caseCondition + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.ClosingEntryColumn());
            string elseValue = StringTable.CachedString272();
            string amountColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.AmountColumn());
            string caseExpression = StartupChecks.ActiveStore.IfExpression(caseCondition, elseValue, amountColumn);
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(caseExpression, StringTable.AmountColumn());
            // The second expression is built the same way for the CachedString854 column, the one
            // summed into the local totals. The test text is rebuilt rather than reused.
            caseCondition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(filter.FiscalStartDate) + StringTable.CachedString216();
            caseCondition = caseCondition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            caseCondition = caseCondition + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.ClosingEntryColumn());
            elseValue = StringTable.CachedString272();
            amountColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            caseExpression = StartupChecks.ActiveStore.IfExpression(caseCondition, elseValue, amountColumn);
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(caseExpression, StringTable.CachedString854());
            openingQuery.Name = columns;
            openingQuery.SetColumnAt(0, openingJoinColumn);
            condition = ledgerBuilder.BuildFileLink(StringTable.CachedString846());
            if (isMultiBranch)
                condition = condition + BranchListPanel.BuildQuery(StringTable.CachedString846(), true);
            if (filter.StartAcctCode.Trim().Length > 0 && filter.EndAcctCode.Trim().Length == 0)
            {
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(filter.StartAcctCode) + StringTable.CachedString216();
            }
            else
            {
                if (filter.StartAcctCode.Trim().Length == 0 && filter.EndAcctCode.Trim().Length > 0)
                {
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(filter.EndAcctCode) + StringTable.CachedString216();
                }
                else
                {
                    if (filter.StartAcctCode.Trim().Length > 0 && filter.EndAcctCode.Trim().Length > 0)
                    {
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(filter.StartAcctCode) + StringTable.CachedString216();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                        condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(filter.EndAcctCode) + StringTable.CachedString216();
                    }
                }
            }
            // Unlike the detail query, the opening query always has a date condition: each row's
            // date is compared with StartDate using CachedString228, whatever the sentinel checks
            // decided for the detail query.
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(filter.StartDate) + StringTable.CachedString216();
            openingQuery.Alias = condition;
            // Grouping uses code, the optional branch and currency, the same non-aggregated
            // columns that are selected above.
            string grouping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            if (isMultiBranch && filter.Layout == PrintLayout.Detailed)
                grouping = grouping + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString227());
            grouping = grouping + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            openingQuery.Source = grouping;
            // Group filter: LoadString485 comes first. The test that currency differs from
            // AppConfig.ReportFormat and the non-zero sum of AmountColumn are joined by AND and
            // followed by ClosingParenthesis. OR then adds the non-zero sum of CachedString854. A
            // group is kept when its CachedString854 sum is non-zero, or when it is a
            // foreign-currency group with a non-zero AmountColumn sum.
            string having = StringTable.LoadString485();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369()) + StringTable.NotEqualOperator() + StartupChecks.ActiveStore.EscapeValue(AppConfig.ReportFormat) + StringTable.CachedString216();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.SumOf(StringTable.AmountColumn()) + StringTable.NonZeroCondition();
            having = having + StringTable.ClosingParenthesis();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.SumOf(StringTable.CachedString854()) + StringTable.NonZeroCondition();
            openingQuery.Target = having;
            openingQuery.Destination = StringTable.OpeningAlias();
            queries[0] = mainQuery;
            queries[1] = detailQuery;
            queries[2] = openingQuery;
            // All three queries run in one call with the report language. The returned tables are
            // read by position, in the order the queries were placed in the array.
            DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries, filter.Language);
            // First cancellation checkpoint, after the queries. A pending cancellation returns
            // false before the cursors are created.
            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    result = false;
                    return result;
                }
                worker.ReportProgress(10);
            }
            accountCursor = new RowCursor(tables[0]);
            detailCursor = new RowCursor(tables[1]);
            openingCursor = new RowCursor(tables[2]);
            // Each cursor gets an index with the same sort-order name, so the account cursor's key
            // can be used to seek in the other two. The Seek arrays are code, branch and currency
            // for multi-branch Detailed, and code and currency otherwise, chosen by the same test
            // as here.
            if (isMultiBranch && filter.Layout == PrintLayout.Detailed)
                accountCursor.AddIndex(StringTable.DetailedSortOrder(), StringTable.GetText4());
            else
                accountCursor.AddIndex(StringTable.SummarySortOrder(), StringTable.GetText4());
            if (isMultiBranch && filter.Layout == PrintLayout.Detailed)
                detailCursor.AddIndex(StringTable.DetailedSortOrder(), StringTable.GetText4());
            else
                detailCursor.AddIndex(StringTable.SummarySortOrder(), StringTable.GetText4());
            if (isMultiBranch && filter.Layout == PrintLayout.Detailed)
                openingCursor.AddIndex(StringTable.DetailedSortOrder(), StringTable.GetText4());
            else
                openingCursor.AddIndex(StringTable.SummarySortOrder(), StringTable.GetText4());
            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    result = false;
                    return result;
                }
                worker.ReportProgress(30);
            }
            result = true;
            return result;
        }

        /// <summary>
        /// Runs BuildDocuments, then turns each account that has an opening row or detail lines
        /// into one section of a workbook created from an embedded template on the first section.
        /// It then adjusts columns, saves, and either opens or prints the file. It returns false
        /// when BuildDocuments fails, when cancelled, or when no section was written. Each of these
        /// returns, like success, calls ledgerBuilder.SaveReport first.
        /// </summary>
        public bool GenerateExcelReport(object state, ProgressDialog dialog = null, BackgroundWorker worker = null)
        {
            ReportFilter filter = (ReportFilter)state;
            string fileName = null;
            OfficeOpenXml.ExcelPackage package = null;
            OfficeOpenXml.ExcelWorkbook workbook = null;
            OfficeOpenXml.ExcelWorksheet sheet = null;
            // Top row of the next section; the first section starts at 4. A section borders from
            // row+2, writes data from row+3 and ends with a totals line. The next section starts
            // three rows after that totals line.
            int row = 4;
            // Set when any section writes a foreign-currency amount. If it stays false, the four
            // foreign columns are hidden at the end.
            bool hasForeignCurrency = false;
            // Width flags. Each is set when its running total or balance exceeds 1,000,000,000;
            // only positive excess is tested, so a large negative balance never sets one. Each
            // flag widens its column once at the end, however many sections set it.
            bool debitTooWide = false;
            bool creditTooWide = false;
            bool balanceTooWide = false;
            bool localDebitTooWide = false;
            bool localCreditTooWide = false;
            bool localBalanceTooWide = false;
            // Counts columns deleted from the sheet, so the print area's last column shifts left:
            // 14 normally, 13 when the branch column is deleted.
            int deletedColumns = 0;
            bool result;
            // BuildDocuments must succeed first, because it creates ledgerBuilder and the three
            // cursors read below.
            if (!this.BuildDocuments(state, dialog, worker))
            {
                ledgerBuilder.SaveReport();
                result = false;
            }
            else
            {
                accountCursor.MoveFirst();
                while (!accountCursor.IsEof())
                {
                    // Positions both cursors at the current account's key. The Detailed key
                    // inserts the branch between code and currency, the same order as the index
                    // BuildDocuments created.
                    if (isMultiBranch && filter.Layout == PrintLayout.Detailed)
                    {
                        openingCursor.Seek(new string[]
                        {
                            accountCursor.GetString(StringTable.CachedString849()),
                            accountCursor.GetString(StringTable.CachedString227()),
                            accountCursor.GetString(StringTable.CachedString369())
                        });
                        detailCursor.Seek(new string[]
                        {
                            accountCursor.GetString(StringTable.CachedString849()),
                            accountCursor.GetString(StringTable.CachedString227()),
                            accountCursor.GetString(StringTable.CachedString369())
                        });
                    }
                    else
                    {
                        openingCursor.Seek(new string[]
                        {
                            accountCursor.GetString(StringTable.CachedString849()),
                            accountCursor.GetString(StringTable.CachedString369())
                        });
                        detailCursor.Seek(new string[]
                        {
                            accountCursor.GetString(StringTable.CachedString849()),
                            accountCursor.GetString(StringTable.CachedString369())
                        });
                    }
                    // An account with neither an opening row nor detail lines at the seek position
                    // is skipped entirely and uses no sheet rows.
                    if (!openingCursor.IsEof() || !detailCursor.IsEof())
                    {
                        // The workbook is created on the first section only. The embedded template
                        // is written to a file (GetBytes44 when the language equals
                        // CachedString290, otherwise GetBytes43), opened with EPPlus, and the
                        // header cells are filled once. Later sections instead copy the
                        // SectionTemplateRange block to the current row.
                        if (fileName == null)
                        {
                            string language = filter.Language;
                            if (Operators.CompareString(language, StringTable.CachedString290(), false) == 0)
                                fileName = Utilities.SaveBytesToFile(AppResources.GetBytes44(), StringTable.LoadString609(), null);
                            else
                                fileName = Utilities.SaveBytesToFile(AppResources.GetBytes43(), StringTable.LoadString609(), null);
                            package = new OfficeOpenXml.ExcelPackage(new FileInfo(fileName));
                            workbook = package.Workbook;
                            sheet = workbook.Worksheets[StringTable.WorksheetName()];
                            sheet.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(filter.Language);
                            // A multi-branch title appends the selected branches' text between
                            // LoadString443 and LoadString444; a single-branch title is the
                            // translation alone.
                            if (isMultiBranch)
                                sheet.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ReportTextKey(), StringTable.MultiBranchTitleKey(), filter.Language) + StringTable.LoadString443() + BranchListPanel.GetSelectionText() + StringTable.LoadString444();
                            else
                                sheet.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ReportTextKey(), StringTable.SingleBranchTitleKey(), filter.Language);
                            // The same AppConfig.ReportFormat value goes into three template
                            // cells. Each account's currency is compared with this value to decide
                            // whether the foreign columns are filled.
                            sheet.Cells[StringTable.FormatCellA()].Value = AppConfig.ReportFormat;
                            sheet.Cells[StringTable.FormatCellB()].Value = AppConfig.ReportFormat;
                            sheet.Cells[StringTable.FormatCellC()].Value = AppConfig.ReportFormat;
                        }
                        else
                            sheet.Cells[StringTable.SectionTemplateRange()].Copy(sheet.Cells[StringTable.CachedString238() + row.ToString()]);
                        // Example with row 4: line starts at 7. An opening row takes 7 and two
                        // detail lines take 8 and 9, so the totals land on 10, the borders cover
                        // rows 6 to 9 and the next section starts at row 13.
                        int line = row + 3;
                        // Totals restart at zero for each account. The opening amount seeds the
                        // two balances but not the debit or credit totals.
                        decimal debitTotal = default(decimal);
                        decimal creditTotal = default(decimal);
                        decimal balance = default(decimal);
                        decimal localDebitTotal = default(decimal);
                        decimal localCreditTotal = default(decimal);
                        decimal localBalance = default(decimal);
                        // The opening row is dated one day before the start date and shows the
                        // translated opening-balance text. Foreign cells are filled only when the
                        // account currency differs from ReportFormat; the local balance is always
                        // written.
                        if (!openingCursor.IsEof())
                        {
                            sheet.Row(line).Height = 17.5;
                            sheet.Cells[StringTable.CachedString238() + line.ToString()].Value = accountCursor.GetString(StringTable.CachedString849());
                            sheet.Cells[StringTable.NameColumnLetter() + line.ToString()].Value = Utilities.SelectTextOrFallback(accountCursor.GetString(StringTable.AccountNameColumn()), accountCursor.GetString(StringTable.AccountAltNameColumn()), filter.Language);
                            sheet.Cells[StringTable.CachedString306() + line.ToString()].Value = DateHelper.FormatDateDefault(DateHelper.AddDays(filter.StartDate, -1));
                            // The opening row shows branch text only with verbose mode and
                            // Detailed layout together. Detail lines show it whenever verbose mode
                            // is on.
                            if (AppConfig.IsVerbose && filter.Layout == PrintLayout.Detailed)
                                sheet.Cells[StringTable.BranchColumnLetter() + line.ToString()].Value = openingCursor.GetString(StringTable.CachedString227());
                            sheet.Cells[StringTable.DescriptionColumnLetter() + line.ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ReportTextKey(), StringTable.OpeningBalanceKey(), filter.Language);
                            if (Operators.CompareString(accountCursor.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) != 0)
                            {
                                sheet.Cells[StringTable.CurrencyColumnLetter() + line.ToString()].Value = accountCursor.GetString(StringTable.CachedString369());
                                balance = decimal.Add(balance, openingCursor.GetDecimal(StringTable.AmountColumn()));
                                sheet.Cells[StringTable.ForeignBalanceColumnLetter() + line.ToString()].Value = balance;
                                if (decimal.Compare(balance, new decimal(1000000000L)) > 0)
                                    balanceTooWide = true;
                                hasForeignCurrency = true;
                            }
                            localBalance = decimal.Add(localBalance, openingCursor.GetDecimal(StringTable.CachedString854()));
                            sheet.Cells[StringTable.CachedString310() + line.ToString()].Value = localBalance;
                            if (decimal.Compare(localBalance, new decimal(1000000000L)) > 0)
                                localBalanceTooWide = true;
                            line++;
                        }
                        // An account's detail lines follow one another after the seek because the
                        // cursor is indexed by the same key. The loop stops at the end or at the
                        // first line whose code, branch (multi-branch Detailed only) or currency
                        // differs.
                        while (!detailCursor.IsEof())
                        {
                            if (Operators.CompareString(detailCursor.GetString(StringTable.CachedString849()), accountCursor.GetString(StringTable.CachedString849()), false) != 0)
                                break;
                            if (isMultiBranch && filter.Layout == PrintLayout.Detailed && Operators.CompareString(detailCursor.GetString(StringTable.CachedString227()), accountCursor.GetString(StringTable.CachedString227()), false) != 0)
                                break;
                            if (Operators.CompareString(detailCursor.GetString(StringTable.CachedString369()), accountCursor.GetString(StringTable.CachedString369()), false) != 0)
                                break;
                            sheet.Row(line).Height = 17.5;
                            sheet.Cells[StringTable.CachedString238() + line.ToString()].Value = accountCursor.GetString(StringTable.CachedString849());
                            sheet.Cells[StringTable.NameColumnLetter() + line.ToString()].Value = Utilities.SelectTextOrFallback(accountCursor.GetString(StringTable.AccountNameColumn()), accountCursor.GetString(StringTable.AccountAltNameColumn()), filter.Language);
                            sheet.Cells[StringTable.CachedString306() + line.ToString()].Value = DateHelper.ParseDate(detailCursor.GetString(StringTable.CachedString856()));
                            // The reference cell joins the trimmed CachedString847 and
                            // CachedString848 values with CachedString249.
                            sheet.Cells[StringTable.CachedString323() + line.ToString()].Value = detailCursor.GetString(StringTable.CachedString847()).Trim() + StringTable.CachedString249() + detailCursor.GetString(StringTable.CachedString848()).Trim();
                            sheet.Cells[StringTable.AltDescriptionColumnLetter() + line.ToString()].Value = detailCursor.GetString(StringTable.DescriptionColumn());
                            if (AppConfig.IsVerbose)
                                sheet.Cells[StringTable.BranchColumnLetter() + line.ToString()].Value = detailCursor.GetString(StringTable.CachedString227());
                            sheet.Cells[StringTable.DescriptionColumnLetter() + line.ToString()].Value = detailCursor.GetString(StringTable.AltDescriptionColumn());
                            // Foreign amounts: a positive amount goes to the debit column, a
                            // negative one to the credit column with its sign flipped, and zero to
                            // neither. The running balance adds the signed amount. Example: after
                            // an opening of 10, amounts 100, -40 and 25 give a debit total of 125,
                            // a credit total of 40 and a final balance of 95.
                            if (Operators.CompareString(accountCursor.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) != 0)
                            {
                                sheet.Cells[StringTable.CurrencyColumnLetter() + line.ToString()].Value = accountCursor.GetString(StringTable.CachedString369());
                                if (decimal.Compare(detailCursor.GetDecimal(StringTable.AmountColumn()), decimal.Zero) > 0)
                                {
                                    sheet.Cells[StringTable.CachedString307() + line.ToString()].Value = detailCursor.GetDecimal(StringTable.AmountColumn());
                                    debitTotal = decimal.Add(debitTotal, detailCursor.GetDecimal(StringTable.AmountColumn()));
                                    if (decimal.Compare(debitTotal, new decimal(1000000000L)) > 0)
                                        debitTooWide = true;
                                }
                                if (decimal.Compare(detailCursor.GetDecimal(StringTable.AmountColumn()), decimal.Zero) < 0)
                                {
                                    sheet.Cells[StringTable.ForeignCreditColumnLetter() + line.ToString()].Value = decimal.Multiply(decimal.MinusOne, detailCursor.GetDecimal(StringTable.AmountColumn()));
                                    // Subtracting a negative amount adds its absolute value, so
                                    // the credit total stays positive.
                                    creditTotal = decimal.Subtract(creditTotal, detailCursor.GetDecimal(StringTable.AmountColumn()));
                                    if (decimal.Compare(creditTotal, new decimal(1000000000L)) > 0)
                                        creditTooWide = true;
                                }
                                balance = decimal.Add(balance, detailCursor.GetDecimal(StringTable.AmountColumn()));
                                sheet.Cells[StringTable.ForeignBalanceColumnLetter() + line.ToString()].Value = balance;
                                if (decimal.Compare(balance, new decimal(1000000000L)) > 0)
                                    balanceTooWide = true;
                                hasForeignCurrency = true;
                            }
                            // Local amounts follow the same sign rules in their own columns and
                            // are written for every account, foreign or not.
                            if (decimal.Compare(detailCursor.GetDecimal(StringTable.CachedString854()), decimal.Zero) > 0)
                            {
                                sheet.Cells[StringTable.CachedString308() + line.ToString()].Value = detailCursor.GetDecimal(StringTable.CachedString854());
                                localDebitTotal = decimal.Add(localDebitTotal, detailCursor.GetDecimal(StringTable.CachedString854()));
                                if (decimal.Compare(localDebitTotal, new decimal(1000000000L)) > 0)
                                    localDebitTooWide = true;
                            }
                            if (decimal.Compare(detailCursor.GetDecimal(StringTable.CachedString854()), decimal.Zero) < 0)
                            {
                                sheet.Cells[StringTable.CachedString309() + line.ToString()].Value = decimal.Multiply(decimal.MinusOne, detailCursor.GetDecimal(StringTable.CachedString854()));
                                localCreditTotal = decimal.Subtract(localCreditTotal, detailCursor.GetDecimal(StringTable.CachedString854()));
                                if (decimal.Compare(localCreditTotal, new decimal(1000000000L)) > 0)
                                    localCreditTooWide = true;
                            }
                            localBalance = decimal.Add(localBalance, detailCursor.GetDecimal(StringTable.CachedString854()));
                            sheet.Cells[StringTable.CachedString310() + line.ToString()].Value = localBalance;
                            if (decimal.Compare(localBalance, new decimal(1000000000L)) > 0)
                                localBalanceTooWide = true;
                            line++;
                            // MoveNext comes last so the break tests at the top of the loop always
                            // see the line about to be written.
                            detailCursor.MoveNext();
                        }
                        // Borders the section body from row+2 to line-1 twice: first Thin with the
                        // first five flags set, then Hair with only the sixth. The totals line
                        // gets Thin and then Double passes in the same way.
                        ExcelCells.ApplyBorders(sheet, StringTable.CachedString238() + (row + 2).ToString() + StringTable.SectionRangeEnd() + (line - 1).ToString(), OfficeOpenXml.Style.ExcelBorderStyle.Thin, true, true, true, true, true, false);
                        ExcelCells.ApplyBorders(sheet, StringTable.CachedString238() + (row + 2).ToString() + StringTable.SectionRangeEnd() + (line - 1).ToString(), OfficeOpenXml.Style.ExcelBorderStyle.Hair, false, false, false, false, false, true);
                        // The totals line shows foreign debit and credit totals only for
                        // foreign-currency accounts and local totals for all. It is then made
                        // 26.25 high, bold and vertically centred.
                        if (Operators.CompareString(accountCursor.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) != 0)
                        {
                            sheet.Cells[StringTable.CurrencyColumnLetter() + line.ToString()].Value = accountCursor.GetString(StringTable.CachedString369());
                            sheet.Cells[StringTable.CachedString307() + line.ToString()].Value = debitTotal;
                            sheet.Cells[StringTable.ForeignCreditColumnLetter() + line.ToString()].Value = creditTotal;
                        }
                        sheet.Cells[StringTable.CachedString308() + line.ToString()].Value = localDebitTotal;
                        sheet.Cells[StringTable.CachedString309() + line.ToString()].Value = localCreditTotal;
                        if (Operators.CompareString(accountCursor.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) != 0)
                        {
                            ExcelCells.ApplyBorders(sheet, StringTable.CurrencyColumnLetter() + line.ToString() + StringTable.ForeignRangeEnd() + line.ToString(), OfficeOpenXml.Style.ExcelBorderStyle.Thin, true, false, true, true, true, false);
                            ExcelCells.ApplyBorders(sheet, StringTable.CurrencyColumnLetter() + line.ToString() + StringTable.ForeignRangeEnd() + line.ToString(), OfficeOpenXml.Style.ExcelBorderStyle.Double, false, true, false, false, false, false);
                        }
                        ExcelCells.ApplyBorders(sheet, StringTable.CachedString308() + line.ToString() + StringTable.LocalRangeEnd() + line.ToString(), OfficeOpenXml.Style.ExcelBorderStyle.Thin, true, false, true, true, true, false);
                        ExcelCells.ApplyBorders(sheet, StringTable.CachedString308() + line.ToString() + StringTable.LocalRangeEnd() + line.ToString(), OfficeOpenXml.Style.ExcelBorderStyle.Double, false, true, false, false, false, false);
                        sheet.Row(line).Height = 26.25;
                        sheet.Row(line).Style.Font.Bold = true;
                        sheet.Row(line).Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
                        // Leaves two blank rows after the totals line before the next section's
                        // template block is copied.
                        row = line + 3;
                        if (worker != null)
                        {
                            if (worker.CancellationPending)
                            {
                                ledgerBuilder.SaveReport();
                                result = false;
                                return result;
                            }
                            // Progress runs from 30 to 90 over the account cursor: at position 5
                            // of 20 it reports 30 + 5 / 20 × 60 = 45. It is reported only after a
                            // written section, so skipped accounts do not move it.
                            worker.ReportProgress((int)Math.Round(30.0 + (double)accountCursor.Position() / (double)accountCursor.Count() * 60.0));
                        }
                    }
                    accountCursor.MoveNext();
                }
                // Column adjustments run only when at least one section was written. Otherwise
                // sheet stays null and the method goes on to the package null check.
                if (sheet != null)
                {
                    // When a flag is set, its block sets the AltDescriptionColumnLetter column to
                    // the DescriptionColumnLetter width minus 4 and gives another column a
                    // neighbour's width plus 4. The five blocks below work the same way with other
                    // column pairs.
                    if (debitTooWide)
                    {
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.AltDescriptionColumnLetter())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.DescriptionColumnLetter())).Width - 4.0;
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.BranchColumnLetter())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.CachedString307())).Width + 4.0;
                    }
                    if (creditTooWide)
                    {
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.AltDescriptionColumnLetter())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.DescriptionColumnLetter())).Width - 4.0;
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.DescriptionColumnLetter())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.ForeignCreditColumnLetter())).Width + 4.0;
                    }
                    if (balanceTooWide)
                    {
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.AltDescriptionColumnLetter())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.DescriptionColumnLetter())).Width - 4.0;
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.CurrencyColumnLetter())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.ForeignBalanceColumnLetter())).Width + 4.0;
                    }
                    if (localDebitTooWide)
                    {
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.AltDescriptionColumnLetter())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.DescriptionColumnLetter())).Width - 4.0;
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.CachedString307())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.CachedString308())).Width + 4.0;
                    }
                    if (localCreditTooWide)
                    {
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.AltDescriptionColumnLetter())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.DescriptionColumnLetter())).Width - 4.0;
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.ForeignCreditColumnLetter())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.CachedString309())).Width + 4.0;
                    }
                    if (localBalanceTooWide)
                    {
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.AltDescriptionColumnLetter())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.DescriptionColumnLetter())).Width - 4.0;
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.ForeignBalanceColumnLetter())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.CachedString310())).Width + 4.0;
                    }
                    // Without verbose mode the description column is widened by 6, and the branch
                    // column is deleted further down.
                    if (!AppConfig.IsVerbose)
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.DescriptionColumnLetter())).Width = sheet.Column(ExcelCells.ColumnToIndex(StringTable.DescriptionColumnLetter())).Width + 6.0;
                    if (!hasForeignCurrency)
                    {
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.CurrencyColumnLetter())).Hidden = true;
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.CachedString307())).Hidden = true;
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.ForeignCreditColumnLetter())).Hidden = true;
                        sheet.Column(ExcelCells.ColumnToIndex(StringTable.ForeignBalanceColumnLetter())).Hidden = true;
                    }
                    // Deleting the branch column moves every column to its right one place left.
                    // The print area's end column is therefore reduced by deletedColumns. The
                    // deletion comes after all the width lookups above, which used column
                    // positions from before it.
                    if (!AppConfig.IsVerbose)
                    {
                        sheet.DeleteColumn(ExcelCells.ColumnToIndex(StringTable.BranchColumnLetter()));
                        deletedColumns++;
                    }
                    // The print area ends at the cell that ExcelCells builds from 1 and 14 minus
                    // deletedColumns, for example column 13 when the branch column was removed.
                    // RepeatRows makes the header rows print on every page.
                    sheet.PrinterSettings.PrintArea = sheet.Cells[StringTable.PrintAreaStart() + ExcelCells.ToCellReference(1, 14 - deletedColumns, ExcelCells.ReferenceStyle.Letters)];
                    sheet.PrinterSettings.RepeatRows = sheet.Cells[StringTable.RepeatRowsRange()];
                }
                // No section means no package: nothing is saved and the method returns false.
                if (package == null)
                {
                    ledgerBuilder.SaveReport();
                    result = false;
                }
                else
                {
                    package.Save();
                    // fileName is assigned in the same block that creates the package, so this
                    // test passes whenever a package exists.
                    if (fileName != null)
                    {
                        // None opens the saved file with its associated program and logs it. Idle
                        // opens it in Excel through a ProgressDialog.ExcelSession, prints it with
                        // default arguments, closes the workbook, deletes the file and closes the
                        // session. Any other Task value leaves the saved file untouched.
                        if (filter.Task == ProgressDialog.TaskKind.None)
                        {
                            Process.Start(fileName);
                            AppHelpers.LogEvent(fileName);
                        }
                        else if (filter.Task == ProgressDialog.TaskKind.Idle)
                        {
                            ProgressDialog.ExcelSession session = new ProgressDialog.ExcelSession();
                            Microsoft.Office.Interop.Excel.Application excelApp = session.ExcelApp;
                            Microsoft.Office.Interop.Excel.Workbook printWorkbook = excelApp.Workbooks.Open(fileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                            ((Microsoft.Office.Interop.Excel._Workbook)printWorkbook).Activate();
                            ((Microsoft.Office.Interop.Excel._Workbook)printWorkbook).PrintOut(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                            ((Microsoft.Office.Interop.Excel._Workbook)printWorkbook).Close(Missing.Value, Missing.Value, Missing.Value);
                            // The file is deleted only after Excel has closed the workbook.
                            System.IO.File.Delete(fileName);
                            session.Close2();
                        }
                    }
                    // Full progress is reported after the file has been opened or printed, so the
                    // dialog reaches 100 only at the end.
                    if (worker != null)
                        worker.ReportProgress(100);
                    ledgerBuilder.SaveReport();
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Restores every input to its starting state: the code boxes are emptied, each date box
        /// reapplies its FillMode, every combo goes to index 0, closing stock is unchecked, the
        /// default printer is selected and focus returns to the start code. It leaves the branch
        /// boxes alone. Setting index 0 needs items in each combo, which the Load handler adds
        /// before its own call.
        /// </summary>
        private void ResetForm()
        {
            StartAcctCodeBox.Text = StringTable.GetText4();
            EndAcctCodeBox.Text = StringTable.GetText4();
            StartDateBox.ApplyFillMode();
            EndDateBox.ApplyFillMode();
            FromFiscalDateComboBox.SelectedIndex = 0;
            ConfirmStatusComboBox.SelectedIndex = 0;
            ClosingStockCheckBox.Checked = false;
            PrintOptionsComboBox.SelectedIndex = 0;
            LanguageComboBox.SelectedIndex = 0;
            AppHelpers.SelectDefaultPrinter(PrinterComboBox);
            StartAcctCodeBox.Focus();
        }

        /// <summary>
        /// Checks the view right for the form's mode first. On refusal it resets the menus, removes
        /// the selected desktop tab and returns before anything else runs. Otherwise it turns on
        /// the page flags, hides the test button outside a debugger, sets the start preset to the
        /// next day, and loads fiscal periods and, in multi-branch mode, branches. It then fills
        /// every combo and the branch list and resets the form.
        /// </summary>
        private void AccountReportForm_Load(object sender, EventArgs e)
        {
            SchemaNode periodQuery = new SchemaNode();
            SchemaNode branchQuery = new SchemaNode();
            SchemaNode[] queries = new SchemaNode[2];
            RowCursor branches = null;
            if (isMultiBranch)
            {
                if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.MultiBranchReportRight(), StringTable.ViewRightKey(), tabPage.Title, true, true))
                {
                    base.ResetMenus();
                    MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                    return;
                }
            }
            else
            {
                if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.SingleBranchReportRight(), StringTable.ViewRightKey(), tabPage.Title, true, true))
                {
                    base.ResetMenus();
                    MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                    return;
                }
            }
            this.RegisterTabFlags();
            if (!DataStore.DebuggerAttached)
                TestButton.Visible = false;
            // AppHelpers.GetFormattedDate formats the current date. Parsing that result and adding
            // one day gives the start box's PresetText.
            this.todayText = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
            StartDateBox.PresetText = DateHelper.FormatCompactDate(DateHelper.ParseDate(this.todayText).AddDays(1.0));
            periodQuery.Reset();
            periodQuery.Title = StartupChecks.DataSource;
            periodQuery.Description = StartupChecks.SessionToken;
            periodQuery.Note = StringTable.FiscalPeriodTable();
            periodQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalPeriodTable(), StringTable.FiscalStartColumn());
            // Periods are sorted descending by fiscal start, so the combo lists the most recent
            // start first after its leading entries.
            periodQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalPeriodTable(), StringTable.FiscalStartColumn()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
            periodQuery.Destination = StringTable.FiscalPeriodAlias();
            if (isMultiBranch)
            {
                branchQuery.Reset();
                branchQuery.Title = StartupChecks.DataSource;
                branchQuery.Description = StartupChecks.SessionToken;
                branchQuery.Note = StringTable.CachedString226();
                string branchColumns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
                branchColumns = branchColumns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchNameColumn());
                branchColumns = branchColumns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchAltNameColumn());
                branchColumns = branchColumns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchSortColumn());
                branchQuery.Name = branchColumns;
                branchQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchSortColumn());
                branchQuery.Destination = StringTable.BranchAlias();
            }
            // In single-branch mode the second slot stays null, and only tables[0] is read
            // afterwards.
            queries[0] = periodQuery;
            if (isMultiBranch)
                queries[1] = branchQuery;
            DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);
            RowCursor periods = new RowCursor(tables[0]);
            if (isMultiBranch)
                branches = new RowCursor(tables[1]);
            if (isMultiBranch)
                branches.AddIndex(StringTable.BranchSortColumn(), StringTable.GetText4());
            // Combo contents: index 0 is the translated all-periods entry, which ReadFilter maps
            // to the start date. When any period exists, index 1 is the CachedString249 entry, and
            // the formatted fiscal starts follow. ReadFilter passes the text of every index other
            // than 0 to ReverseDateParts.
            FromFiscalDateComboBox.Items.Clear();
            FromFiscalDateComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormTextKey(), StringTable.AllPeriodsKey(), AppConfig.LastFileName));
            if (periods.Count() > 0)
                FromFiscalDateComboBox.Items.Add(StringTable.CachedString249());
            periods.MoveFirst();
            while (!periods.IsEof())
            {
                FromFiscalDateComboBox.Items.Add(DateHelper.FormatDateDefault(periods.GetString(StringTable.FiscalStartColumn())));
                periods.MoveNext();
            }
            // The item order must match ReadFilter's switch: 0 is Summary and 1 is Detailed.
            PrintOptionsComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormTextKey(), StringTable.SummaryLayoutKey(), AppConfig.LastFileName));
            PrintOptionsComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormTextKey(), StringTable.DetailedLayoutKey(), AppConfig.LastFileName));
            // The confirmation combo is filled by AppHelpers.PopulateSortOptions. ReadFilter
            // expects its first three indexes to map to CachedString238, 306 and 310.
            AppHelpers.PopulateSortOptions(ConfirmStatusComboBox);
            AppHelpers.FillChoicesWithOption(LanguageComboBox, true);
            AppHelpers.LoadPrinterList(PrinterComboBox);
            if (isMultiBranch)
            {
                // The first check box carries the all-branches caption. Each branch then gets a
                // caption built from LoadString485, its sort value, NameSeparator and its trimmed
                // name, with its CachedString227 value and sort value as the second and third
                // arguments, in sort-column order.
                BranchListPanel.AddCheckBox(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormTextKey(), StringTable.AllBranchesKey(), AppConfig.LastFileName), StringTable.GetText4(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormTextKey(), StringTable.AllBranchesKey(), AppConfig.LastFileName));
                branches.MoveFirst();
                while (!branches.IsEof())
                {
                    BranchListPanel.AddCheckBox(StringTable.LoadString485() + branches.GetString(StringTable.BranchSortColumn()) + StringTable.NameSeparator() + branches.GetString(StringTable.BranchNameColumn()).Trim(), branches.GetString(StringTable.CachedString227()), branches.GetString(StringTable.BranchSortColumn()));
                    branches.MoveNext();
                }
            }
            // The check box takes the form's background colour. ResetForm, called next, sets
            // Checked back to false, so the form opens with the box unchecked.
            ClosingStockCheckBox.BackColor = BackColor;
            ClosingStockCheckBox.Checked = true;
            this.ResetForm();
        }

        /// <summary>
        /// Shows a modal exact-mode account lookup. On cancel the box gets focus back with nothing
        /// selected. Otherwise the chosen account replaces the box text, focus returns, and
        /// SendKeys sends the CachedString245 keys to the focused box. The lookup form is closed in
        /// both cases.
        /// </summary>
        private void LookupAccount(OverwriteTextBox box)
        {
            AccountLookupForm lookup = new AccountLookupForm(AccountLookupForm.LookupMode.Exact);
            if (lookup.ShowDialog() == DialogResult.Cancel)
            {
                lookup.Close();
                box.Focus();
                box.SelectionLength = 0;
            }
            else
            {
                box.Text = lookup.GetSelectedAccount();
                lookup.Close();
                box.Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Copies each control into a new ReportFilter and leaves Task to the caller. A combo index
        /// outside the switch cases, such as -1 when nothing is selected, keeps the constructor's
        /// default for status or layout.
        /// </summary>
        public ReportFilter ReadFilter()
        {
            ReportFilter filter = new ReportFilter();
            filter.StartAcctCode = StartAcctCodeBox.Text;
            filter.EndAcctCode = EndAcctCodeBox.Text;
            filter.StartDate = StartDateBox.IsoDate;
            filter.EndDate = EndDateBox.IsoDate;
            // Index 0 (all periods) uses the start date as the fiscal start. Any other index
            // converts the combo text with ReverseDateParts.
            if (FromFiscalDateComboBox.SelectedIndex == 0)
                filter.FiscalStartDate = AppHelpers.GetFormattedDate(StartDateBox.IsoDate);
            else
                filter.FiscalStartDate = DateHelper.ReverseDateParts(FromFiscalDateComboBox.Text);
            int selectedIndex = ConfirmStatusComboBox.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    filter.ConfirmStatus = StringTable.CachedString238();
                    break;

                case 1:
                    filter.ConfirmStatus = StringTable.CachedString306();
                    break;

                case 2:
                    filter.ConfirmStatus = StringTable.CachedString310();
                    break;
            }
            filter.IncludeClosingStock = ClosingStockCheckBox.Checked;
            int selectedIndex2 = PrintOptionsComboBox.SelectedIndex;
            switch (selectedIndex2)
            {
                case 0:
                    filter.Layout = PrintLayout.Summary;
                    break;

                case 1:
                    filter.Layout = PrintLayout.Detailed;
                    break;
            }
            // The language comes from the combo index through AppHelpers.GetModeLabelFor, not from
            // the combo's text.
            filter.Language = AppHelpers.GetModeLabelFor(LanguageComboBox.SelectedIndex, true);
            filter.PrinterName = PrinterComboBox.Text;
            return filter;
        }

        private void EndAcctCodeBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\u001B')
            {
                this.LookupAccount(EndAcctCodeBox);
                e.Handled = true;
            }
        }

        private void StartAcctCodeBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\u001B')
            {
                this.LookupAccount(StartAcctCodeBox);
                e.Handled = true;
            }
        }

        /// <summary>
        /// If the end box is blank after Trim when the start box is validated, the start code is
        /// copied into it, so both bounds hold the same code. An end box that is not blank is left
        /// as it is.
        /// </summary>
        private void StartAcctCodeBox_Validated(object sender, EventArgs e)
        {
            if (EndAcctCodeBox.Text.Trim().Length == 0)
                EndAcctCodeBox.Text = StartAcctCodeBox.Text;
        }
    }
}
