/*
 * Builds a ledger report tab. The user picks an account-code range, a date range, a fiscal start,
 * a confirmation filter, closing stock, a summary or detailed layout, a language, a printer and,
 * when branches are shown, a set of branches. CollectSettings copies those controls into a
 * ReportSettings, and RunReport hands it to a ProgressDialog whose worker method is
 * ExportExcelPackage. The export loads three queries (account groups, detail lines, opening
 * balances) into shared RowCursor fields. It then walks the group cursor, seeks the other two
 * cursors to each group's keys and writes one worksheet per group with running balances and
 * totals. Finally the workbook is opened or printed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using App;
using App.Controls;
using Branches;
using Localization;
using Excel = Microsoft.Office.Interop.Excel;

namespace Reports2
{
    /// <summary>
    /// Tab-page control that holds the report inputs, the three cursors shared by the data loaders
    /// and exporters, and the LedgerBuilder created for each run. The constructor receives the
    /// hosting tab page and whether branch selection applies. That flag also decides whether a
    /// detailed layout splits groups by branch.
    /// </summary>
    [DesignerGenerated]
    public class LedgerReportForm : FileDropControl
    {
        private IContainer components;

        private ScalingButton _Button_Reset;

        private ScalingButton _Button_Print;

        private StyledComboBox _ComboBox_Language;

        private ScaledLabel _Label_Language;

        private ScalingButton _Button_SearchEndAcctCode;

        private OverwriteTextBox _TextBox_EndAcctCode;

        private ScaledLabel _Label_EndAcctCode;

        private ScalingButton _Button_SearchStartAcctCode;

        private OverwriteTextBox _TextBox_StartAcctCode;

        private ScaledLabel _Label_StartAcctCode;

        private DateTextBox _DateBox_EndDate;

        private ScaledLabel _Label_EndDate;

        private DateTextBox _DateBox_StartDate;

        private ScaledLabel _Label_StartDate;

        private StyledComboBox _ComboBox_Printer;

        private ScaledLabel _Label_Printer;

        private ScalingButton _Button_Test;

        private ScalingButton _Button_Preview;

        private BranchCheckListForm _Panel_BranchList;

        private ScaledLabel _Label_BranchList;

        private StyledComboBox _ComboBox_FromFiscalDate;

        private ScaledLabel _Label_FromFiscalDate;

        private StyledComboBox _ComboBox_ConfirmStatus;

        private ScaledLabel _Label_ConfirmStatus;

        private StyledComboBox _ComboBox_PrintOptions;

        private ScaledLabel _Label_PrintOptions;

        private ScalingCheckBox _CheckBox_ClosingStock;

        /// <summary>
        /// Set once in the constructor. When false, the branch and print-option controls are
        /// hidden, no branch filter is added to any query, and IsBranchDetail is always false, so
        /// groups are keyed by account and currency only.
        /// </summary>
        private bool _showBranches;

        /// <summary>
        /// Hosting tab page. The constructor points its Session at this control. Its Title labels
        /// the progress dialog and the permission check, and its Slot2 to Slot4 flags are enabled
        /// on load so OnSettingsApplied can act on them.
        /// </summary>
        private CustomTabPage _tabPage;

        /// <summary>
        /// Recreated at the start of each data load. The group, detail and opening queries take
        /// their file-link clause from it, so it must exist before those queries are built.
        /// ExportExcelPackage calls its SaveReport on every exit path.
        /// </summary>
        private LedgerBuilder _ledgerBuilder;

        /// <summary>
        /// One row per account group from the group query. The exporters walk it from MoveFirst to
        /// the end and use its current row as the seek key for the other two cursors.
        /// </summary>
        private RowCursor _groupCursor;

        /// <summary>
        /// Detail lines, indexed on the same sort key as the groups. After a Seek, the exporters
        /// read rows forward while IsSameGroup holds, so each group's lines must sit together in
        /// index order.
        /// </summary>
        private RowCursor _detailCursor;

        /// <summary>
        /// Aggregated opening-balance rows, one per group that passes the opening query's having
        /// clause. The exporters treat IsEof after a Seek as "no opening balance for this group"
        /// and then write no opening row.
        /// </summary>
        private RowCursor _openingCursor;

        /// <summary>
        /// Today's date as returned by AppHelpers.GetFormattedDate. It is set on load and parsed
        /// back there to preset the start date box.
        /// </summary>
        private string _today;

        // UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose sits in finally, so the control is torn down even when disposing the
            // component container throws.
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
        /// Every control gets a 9-point regular font whose family name comes from
        /// StringTable.CachedString241. Only the character set varies: the buttons pass 136 and all
        /// other controls pass 0.
        /// </summary>
        private static Font CreateFont(byte charSet)
        {
            return new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, charSet);
        }

        /// <summary>
        /// Designer layout. Each control is first stored through its Set method, which also
        /// attaches that control's event handlers, and is then configured. Layout stays suspended
        /// for the whole block and is resumed without forcing a layout pass. The constructor later
        /// moves or hides some of these controls when branches are not shown.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.SetResetButton(new ScalingButton());
            this.SetPrintButton(new ScalingButton());
            this.SetLanguageComboBox(new StyledComboBox());
            this.SetLanguageLabel(new ScaledLabel());
            this.SetSearchEndAcctButton(new ScalingButton());
            this.SetEndAcctCodeTextBox(new OverwriteTextBox());
            this.SetEndAcctCodeLabel(new ScaledLabel());
            this.SetSearchStartAcctButton(new ScalingButton());
            this.SetStartAcctCodeTextBox(new OverwriteTextBox());
            this.SetStartAcctCodeLabel(new ScaledLabel());
            this.SetEndDateBox(new DateTextBox());
            this.SetEndDateLabel(new ScaledLabel());
            this.SetStartDateBox(new DateTextBox());
            this.SetStartDateLabel(new ScaledLabel());
            this.SetPrinterComboBox(new StyledComboBox());
            this.SetPrinterLabel(new ScaledLabel());
            this.SetTestButton(new ScalingButton());
            this.SetPreviewButton(new ScalingButton());
            this.SetBranchSelectorPanel(new BranchCheckListForm());
            this.SetBranchListLabel(new ScaledLabel());
            this.SetFromFiscalDateComboBox(new StyledComboBox());
            this.SetFromFiscalDateLabel(new ScaledLabel());
            this.SetConfirmStatusComboBox(new StyledComboBox());
            this.SetConfirmStatusLabel(new ScaledLabel());
            this.SetPrintOptionsComboBox(new StyledComboBox());
            this.SetPrintOptionsLabel(new ScaledLabel());
            this.SetClosingStockCheckBox(new ScalingCheckBox());
            this.SuspendLayout();
            // 
            // Button_Reset
            // 
            ScalingButton resetButton = this.ResetButton();
            resetButton.Armed = true;
            resetButton.ScalingEnabled = true;
            resetButton.Font = CreateFont(136);
            resetButton.Location = new Point(11, 591);
            resetButton.Margin = new Padding(2, 28, 2, 2);
            resetButton.Name = StringTable.ResetButtonName();
            resetButton.LeftOffset = 0;
            resetButton.WidthOffset = 0;
            resetButton.Size = new Size(110, 24);
            resetButton.TabIndex = 190;
            resetButton.TabStop = false;
            resetButton.Text = StringTable.ResetButtonText();
            resetButton.ToolTipText = StringTable.GetText4();
            resetButton.UseVisualStyleBackColor = true;
            // 
            // Button_Print
            // 
            ScalingButton printButton = this.PrintButton();
            printButton.Armed = true;
            printButton.ScalingEnabled = true;
            printButton.Font = CreateFont(136);
            printButton.Location = new Point(239, 591);
            printButton.Margin = new Padding(2, 28, 2, 2);
            printButton.Name = StringTable.PrintButtonName();
            printButton.LeftOffset = 0;
            printButton.WidthOffset = 0;
            printButton.Size = new Size(110, 24);
            printButton.TabIndex = 189;
            printButton.TabStop = false;
            printButton.Text = StringTable.PrintButtonText();
            printButton.ToolTipText = StringTable.GetText4();
            printButton.UseVisualStyleBackColor = true;
            // 
            // ComboBox_Language
            // 
            StyledComboBox languageCombo = this.LanguageComboBox();
            languageCombo.SetEnabled(true);
            languageCombo.BackColor = SystemColors.Window;
            languageCombo.SetNormalBackColor(SystemColors.Window);
            languageCombo.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            languageCombo.DrawMode = DrawMode.OwnerDrawVariable;
            languageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            languageCombo.Font = CreateFont(0);
            languageCombo.ForeColor = SystemColors.WindowText;
            languageCombo.SetNormalForeColor(SystemColors.WindowText);
            languageCombo.SetDisabledForeColor(SystemColors.WindowText);
            languageCombo.FormattingEnabled = true;
            languageCombo.SetOwnerDrawEnabled(false);
            languageCombo.Location = new Point(175, 302);
            languageCombo.Margin = new Padding(2);
            languageCombo.Name = StringTable.LanguageComboName();
            languageCombo.SetLeftOffset(0);
            languageCombo.SetWidthOffset(0);
            languageCombo.Size = new Size(146, 26);
            languageCombo.TabIndex = 208;
            languageCombo.SetStoredText(StringTable.GetText4());
            // 
            // Label_Language
            // 
            ScaledLabel languageLabel = this.LanguageLabel();
            languageLabel.SetAppendTitleSuffix(true);
            languageLabel.Font = CreateFont(0);
            languageLabel.Location = new Point(11, 305);
            languageLabel.Margin = new Padding(2);
            languageLabel.Name = StringTable.LanguageLabelName();
            languageLabel.SetLeftOffset(0);
            languageLabel.SetWidthOffset(0);
            languageLabel.Size = new Size(160, 22);
            languageLabel.TabIndex = 207;
            languageLabel.Text = StringTable.LanguageLabelText();
            languageLabel.SetHintText(StringTable.GetText4());
            // 
            // Button_SearchEndAcctCode
            // 
            ScalingButton searchEndButton = this.SearchEndAcctButton();
            searchEndButton.Armed = true;
            searchEndButton.ScalingEnabled = true;
            searchEndButton.BackColor = Color.Transparent;
            searchEndButton.Font = CreateFont(136);
            searchEndButton.Image = (Image)AppResources.GetBitmap81();
            searchEndButton.Location = new Point(299, 48);
            searchEndButton.Margin = new Padding(2);
            searchEndButton.Name = StringTable.SearchEndAcctButtonName();
            searchEndButton.LeftOffset = 0;
            searchEndButton.WidthOffset = 0;
            searchEndButton.Size = new Size(22, 22);
            searchEndButton.TabIndex = 206;
            searchEndButton.TabStop = false;
            searchEndButton.ToolTipText = StringTable.GetText4();
            searchEndButton.UseVisualStyleBackColor = true;
            // 
            // TextBox_EndAcctCode
            // 
            OverwriteTextBox endAcctBox = this.EndAcctCodeTextBox();
            endAcctBox.SetEditable(true);
            endAcctBox.BackColor = SystemColors.Window;
            endAcctBox.SetDefaultBackColor(SystemColors.Window);
            endAcctBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            endAcctBox.CharacterCasing = CharacterCasing.Upper;
            endAcctBox.Font = CreateFont(0);
            endAcctBox.ForeColor = SystemColors.WindowText;
            endAcctBox.SetDefaultForeColor(SystemColors.WindowText);
            endAcctBox.SetReadOnlyForeColor(SystemColors.WindowText);
            endAcctBox.SetChangedSinceEnter(false);
            endAcctBox.Location = new Point(175, 48);
            endAcctBox.Margin = new Padding(2);
            endAcctBox.MaxLength = 12;
            endAcctBox.Name = StringTable.EndAcctCodeBoxName();
            endAcctBox.SetLastSelectionStart(0);
            endAcctBox.SetLastSelectionLength(0);
            endAcctBox.Size = new Size(120, 22);
            endAcctBox.TabIndex = 205;
            endAcctBox.SetStoredTag(StringTable.GetText4());
            endAcctBox.WordWrap = false;
            // 
            // Label_EndAcctCode
            // 
            ScaledLabel endAcctLabel = this.EndAcctCodeLabel();
            endAcctLabel.SetAppendTitleSuffix(true);
            endAcctLabel.Font = CreateFont(0);
            endAcctLabel.Location = new Point(11, 51);
            endAcctLabel.Margin = new Padding(2);
            endAcctLabel.Name = StringTable.EndAcctCodeLabelName();
            endAcctLabel.SetLeftOffset(0);
            endAcctLabel.SetWidthOffset(0);
            endAcctLabel.Size = new Size(160, 22);
            endAcctLabel.TabIndex = 204;
            endAcctLabel.Text = StringTable.EndAcctCodeLabelText();
            endAcctLabel.SetHintText(StringTable.GetText4());
            // 
            // Button_SearchStartAcctCode
            // 
            ScalingButton searchStartButton = this.SearchStartAcctButton();
            searchStartButton.Armed = true;
            searchStartButton.ScalingEnabled = true;
            searchStartButton.BackColor = Color.Transparent;
            searchStartButton.Font = CreateFont(136);
            searchStartButton.Image = (Image)AppResources.GetBitmap81();
            searchStartButton.Location = new Point(299, 22);
            searchStartButton.Margin = new Padding(2);
            searchStartButton.Name = StringTable.SearchStartAcctButtonName();
            searchStartButton.LeftOffset = 0;
            searchStartButton.WidthOffset = 0;
            searchStartButton.Size = new Size(22, 22);
            searchStartButton.TabIndex = 203;
            searchStartButton.TabStop = false;
            searchStartButton.ToolTipText = StringTable.GetText4();
            searchStartButton.UseVisualStyleBackColor = true;
            // 
            // TextBox_StartAcctCode
            // 
            OverwriteTextBox startAcctBox = this.StartAcctCodeTextBox();
            startAcctBox.SetEditable(true);
            startAcctBox.BackColor = SystemColors.Window;
            startAcctBox.SetDefaultBackColor(SystemColors.Window);
            startAcctBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            startAcctBox.CharacterCasing = CharacterCasing.Upper;
            startAcctBox.Font = CreateFont(0);
            startAcctBox.ForeColor = SystemColors.WindowText;
            startAcctBox.SetDefaultForeColor(SystemColors.WindowText);
            startAcctBox.SetReadOnlyForeColor(SystemColors.WindowText);
            startAcctBox.SetChangedSinceEnter(false);
            startAcctBox.Location = new Point(175, 22);
            startAcctBox.Margin = new Padding(2);
            startAcctBox.MaxLength = 12;
            startAcctBox.Name = StringTable.StartAcctCodeBoxName();
            startAcctBox.SetLastSelectionStart(0);
            startAcctBox.SetLastSelectionLength(0);
            startAcctBox.Size = new Size(120, 22);
            startAcctBox.TabIndex = 202;
            startAcctBox.SetStoredTag(StringTable.GetText4());
            startAcctBox.WordWrap = false;
            // 
            // Label_StartAcctCode
            // 
            ScaledLabel startAcctLabel = this.StartAcctCodeLabel();
            startAcctLabel.SetAppendTitleSuffix(true);
            startAcctLabel.Font = CreateFont(0);
            startAcctLabel.Location = new Point(11, 25);
            startAcctLabel.Margin = new Padding(2);
            startAcctLabel.Name = StringTable.StartAcctCodeLabelName();
            startAcctLabel.SetLeftOffset(0);
            startAcctLabel.SetWidthOffset(0);
            startAcctLabel.Size = new Size(160, 22);
            startAcctLabel.TabIndex = 201;
            startAcctLabel.Text = StringTable.StartAcctCodeLabelText();
            startAcctLabel.SetHintText(StringTable.GetText4());
            // 
            // DateBox_EndDate
            // 
            DateTextBox endDateBox = this.EndDateBox();
            endDateBox.UseDateMask = false;
            endDateBox.ControlEnabled = true;
            endDateBox.BackColor = SystemColors.Window;
            endDateBox.EnabledBackColor = SystemColors.Window;
            endDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
            endDateBox.FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
            endDateBox.Font = CreateFont(0);
            endDateBox.ForeColor = SystemColors.WindowText;
            endDateBox.EnabledForeColor = SystemColors.WindowText;
            endDateBox.DisabledForeColor = SystemColors.WindowText;
            endDateBox.DateValue = new DateTime(0L);
            endDateBox.SelectOnEnter = false;
            endDateBox.Location = new Point(175, 110);
            endDateBox.Margin = new Padding(2);
            endDateBox.MaxLength = 10;
            endDateBox.Name = StringTable.EndDateBoxName();
            endDateBox.CompactDate = StringTable.GetText4();
            endDateBox.LeftInset = 0;
            endDateBox.WidthInset = 0;
            endDateBox.Size = new Size(100, 22);
            endDateBox.TabIndex = 200;
            endDateBox.Text = StringTable.CachedString260();
            endDateBox.PlaceholderText = StringTable.GetText4();
            endDateBox.WordWrap = false;
            // 
            // Label_EndDate
            // 
            ScaledLabel endDateLabel = this.EndDateLabel();
            endDateLabel.SetAppendTitleSuffix(true);
            endDateLabel.Font = CreateFont(0);
            endDateLabel.Location = new Point(11, 113);
            endDateLabel.Margin = new Padding(2);
            endDateLabel.Name = StringTable.EndDateLabelName();
            endDateLabel.SetLeftOffset(0);
            endDateLabel.SetWidthOffset(0);
            endDateLabel.Size = new Size(157, 22);
            endDateLabel.TabIndex = 199;
            endDateLabel.Text = StringTable.EndDateLabelText();
            endDateLabel.SetHintText(StringTable.GetText4());
            // 
            // DateBox_StartDate
            // 
            DateTextBox startDateBox = this.StartDateBox();
            startDateBox.UseDateMask = false;
            startDateBox.ControlEnabled = true;
            startDateBox.BackColor = SystemColors.Window;
            startDateBox.EnabledBackColor = SystemColors.Window;
            startDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
            startDateBox.FillMode = DateTextBox.DatePreset.Custom;
            startDateBox.Font = CreateFont(0);
            startDateBox.ForeColor = SystemColors.WindowText;
            startDateBox.EnabledForeColor = SystemColors.WindowText;
            startDateBox.DisabledForeColor = SystemColors.WindowText;
            startDateBox.DateValue = new DateTime(0L);
            startDateBox.SelectOnEnter = false;
            startDateBox.Location = new Point(175, 84);
            startDateBox.Margin = new Padding(2);
            startDateBox.MaxLength = 10;
            startDateBox.Name = StringTable.StartDateBoxName();
            startDateBox.CompactDate = StringTable.GetText4();
            startDateBox.LeftInset = 0;
            startDateBox.WidthInset = 0;
            startDateBox.Size = new Size(100, 22);
            startDateBox.TabIndex = 198;
            startDateBox.Text = StringTable.CachedString260();
            startDateBox.PlaceholderText = StringTable.GetText4();
            startDateBox.WordWrap = false;
            // 
            // Label_StartDate
            // 
            ScaledLabel startDateLabel = this.StartDateLabel();
            startDateLabel.SetAppendTitleSuffix(true);
            startDateLabel.Font = CreateFont(0);
            startDateLabel.Location = new Point(11, 87);
            startDateLabel.Margin = new Padding(2);
            startDateLabel.Name = StringTable.StartDateLabelName();
            startDateLabel.SetLeftOffset(0);
            startDateLabel.SetWidthOffset(0);
            startDateLabel.Size = new Size(157, 22);
            startDateLabel.TabIndex = 197;
            startDateLabel.Text = StringTable.StartDateLabelText();
            startDateLabel.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_Printer
            // 
            StyledComboBox printerCombo = this.PrinterComboBox();
            printerCombo.SetEnabled(true);
            printerCombo.BackColor = SystemColors.Window;
            printerCombo.SetNormalBackColor(SystemColors.Window);
            printerCombo.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            printerCombo.DrawMode = DrawMode.OwnerDrawVariable;
            printerCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            printerCombo.Font = CreateFont(0);
            printerCombo.ForeColor = SystemColors.WindowText;
            printerCombo.SetNormalForeColor(SystemColors.WindowText);
            printerCombo.SetDisabledForeColor(SystemColors.WindowText);
            printerCombo.FormattingEnabled = true;
            printerCombo.SetOwnerDrawEnabled(false);
            printerCombo.Location = new Point(175, 332);
            printerCombo.Margin = new Padding(2);
            printerCombo.Name = StringTable.PrinterComboName();
            printerCombo.SetLeftOffset(0);
            printerCombo.SetWidthOffset(0);
            printerCombo.Size = new Size(288, 26);
            printerCombo.Sorted = true;
            printerCombo.TabIndex = 210;
            printerCombo.SetStoredText(StringTable.GetText4());
            // 
            // Label_Printer
            // 
            ScaledLabel printerLabel = this.PrinterLabel();
            printerLabel.SetAppendTitleSuffix(true);
            printerLabel.Font = CreateFont(0);
            printerLabel.Location = new Point(11, 335);
            printerLabel.Margin = new Padding(2);
            printerLabel.Name = StringTable.PrinterLabelName();
            printerLabel.SetLeftOffset(0);
            printerLabel.SetWidthOffset(0);
            printerLabel.Size = new Size(160, 22);
            printerLabel.TabIndex = 209;
            printerLabel.Text = StringTable.PrinterLabelText();
            printerLabel.SetHintText(StringTable.GetText4());
            // 
            // Button_Test
            // 
            ScalingButton testButton = this.TestButton();
            testButton.Armed = true;
            testButton.ScalingEnabled = true;
            testButton.Font = CreateFont(136);
            testButton.Location = new Point(353, 591);
            testButton.Margin = new Padding(2, 28, 2, 2);
            testButton.Name = StringTable.TestButtonName();
            testButton.LeftOffset = 0;
            testButton.WidthOffset = 0;
            testButton.Size = new Size(110, 24);
            testButton.TabIndex = 217;
            testButton.TabStop = false;
            testButton.Text = StringTable.TestButtonText();
            testButton.ToolTipText = StringTable.GetText4();
            testButton.UseVisualStyleBackColor = true;
            // 
            // Button_Preview
            // 
            ScalingButton previewButton = this.PreviewButton();
            previewButton.Armed = true;
            previewButton.ScalingEnabled = true;
            previewButton.Font = CreateFont(136);
            previewButton.Location = new Point(125, 591);
            previewButton.Margin = new Padding(2, 28, 2, 2);
            previewButton.Name = StringTable.PreviewButtonName();
            previewButton.LeftOffset = 0;
            previewButton.WidthOffset = 0;
            previewButton.Size = new Size(110, 24);
            previewButton.TabIndex = 218;
            previewButton.TabStop = false;
            previewButton.Text = StringTable.PreviewButtonText();
            previewButton.ToolTipText = StringTable.GetText4();
            previewButton.UseVisualStyleBackColor = true;
            // 
            // Panel_BranchList
            // 
            BranchCheckListForm branchPanel = this.BranchSelectorPanel();
            ((ThemedPanel)branchPanel).WriteEnabledState(true);
            branchPanel.AutoScroll = true;
            branchPanel.BackColor = SystemColors.Window;
            ((ThemedPanel)branchPanel).WriteEnabledBackColor(SystemColors.Window);
            branchPanel.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            branchPanel.BorderStyle = BorderStyle.Fixed3D;
            branchPanel.Font = CreateFont(0);
            branchPanel.Location = new Point(676, 51);
            branchPanel.Margin = new Padding(2);
            branchPanel.Name = StringTable.BranchPanelName();
            branchPanel.WriteStoredMarginY(100);
            branchPanel.WriteStoredMarginZ(100);
            branchPanel.Size = new Size(535, 535);
            branchPanel.TabIndex = 267;
            // 
            // Label_BranchList
            // 
            ScaledLabel branchLabel = this.BranchListLabel();
            branchLabel.SetAppendTitleSuffix(true);
            branchLabel.Font = CreateFont(0);
            branchLabel.Location = new Point(676, 25);
            branchLabel.Margin = new Padding(2);
            branchLabel.Name = StringTable.BranchLabelName();
            branchLabel.SetLeftOffset(100);
            branchLabel.SetWidthOffset(0);
            branchLabel.Size = new Size(220, 22);
            branchLabel.TabIndex = 268;
            branchLabel.Text = StringTable.BranchLabelText();
            branchLabel.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_FromFiscalDate
            // 
            StyledComboBox fiscalCombo = this.FromFiscalDateComboBox();
            fiscalCombo.SetEnabled(true);
            fiscalCombo.BackColor = SystemColors.Window;
            fiscalCombo.SetNormalBackColor(SystemColors.Window);
            fiscalCombo.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            fiscalCombo.DrawMode = DrawMode.OwnerDrawVariable;
            fiscalCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            fiscalCombo.Font = CreateFont(0);
            fiscalCombo.ForeColor = SystemColors.WindowText;
            fiscalCombo.SetNormalForeColor(SystemColors.WindowText);
            fiscalCombo.SetDisabledForeColor(SystemColors.WindowText);
            fiscalCombo.FormattingEnabled = true;
            fiscalCombo.SetOwnerDrawEnabled(false);
            fiscalCombo.Location = new Point(175, 146);
            fiscalCombo.Margin = new Padding(2);
            fiscalCombo.Name = StringTable.FiscalDateComboName();
            fiscalCombo.SetLeftOffset(0);
            fiscalCombo.SetWidthOffset(0);
            fiscalCombo.Size = new Size(146, 26);
            fiscalCombo.TabIndex = 272;
            fiscalCombo.SetStoredText(StringTable.GetText4());
            // 
            // Label_FromFiscalDate
            // 
            ScaledLabel fiscalLabel = this.FromFiscalDateLabel();
            fiscalLabel.SetAppendTitleSuffix(true);
            fiscalLabel.Font = CreateFont(0);
            fiscalLabel.Location = new Point(11, 149);
            fiscalLabel.Margin = new Padding(2);
            fiscalLabel.Name = StringTable.FiscalDateLabelName();
            fiscalLabel.SetLeftOffset(0);
            fiscalLabel.SetWidthOffset(0);
            fiscalLabel.Size = new Size(160, 22);
            fiscalLabel.TabIndex = 271;
            fiscalLabel.Text = StringTable.FiscalDateLabelText();
            fiscalLabel.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_ConfirmStatus
            // 
            StyledComboBox confirmCombo = this.ConfirmStatusComboBox();
            confirmCombo.SetEnabled(true);
            confirmCombo.BackColor = SystemColors.Window;
            confirmCombo.SetNormalBackColor(SystemColors.Window);
            confirmCombo.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            confirmCombo.DrawMode = DrawMode.OwnerDrawVariable;
            confirmCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            confirmCombo.Font = CreateFont(0);
            confirmCombo.ForeColor = SystemColors.WindowText;
            confirmCombo.SetNormalForeColor(SystemColors.WindowText);
            confirmCombo.SetDisabledForeColor(SystemColors.WindowText);
            confirmCombo.FormattingEnabled = true;
            confirmCombo.SetOwnerDrawEnabled(false);
            confirmCombo.Location = new Point(175, 186);
            confirmCombo.Margin = new Padding(2);
            confirmCombo.Name = StringTable.ConfirmStatusComboName();
            confirmCombo.SetLeftOffset(0);
            confirmCombo.SetWidthOffset(0);
            confirmCombo.Size = new Size(146, 26);
            confirmCombo.TabIndex = 270;
            confirmCombo.SetStoredText(StringTable.GetText4());
            // 
            // Label_ConfirmStatus
            // 
            ScaledLabel confirmLabel = this.ConfirmStatusLabel();
            confirmLabel.SetAppendTitleSuffix(true);
            confirmLabel.Font = CreateFont(0);
            confirmLabel.Location = new Point(11, 189);
            confirmLabel.Margin = new Padding(2);
            confirmLabel.Name = StringTable.ConfirmStatusLabelName();
            confirmLabel.SetLeftOffset(0);
            confirmLabel.SetWidthOffset(0);
            confirmLabel.Size = new Size(160, 22);
            confirmLabel.TabIndex = 269;
            confirmLabel.Text = StringTable.ConfirmStatusLabelText();
            confirmLabel.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_PrintOptions
            // 
            StyledComboBox printOptionsCombo = this.PrintOptionsComboBox();
            printOptionsCombo.SetEnabled(true);
            printOptionsCombo.BackColor = SystemColors.Window;
            printOptionsCombo.SetNormalBackColor(SystemColors.Window);
            printOptionsCombo.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            printOptionsCombo.DrawMode = DrawMode.OwnerDrawVariable;
            printOptionsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            printOptionsCombo.Font = CreateFont(0);
            printOptionsCombo.ForeColor = SystemColors.WindowText;
            printOptionsCombo.SetNormalForeColor(SystemColors.WindowText);
            printOptionsCombo.SetDisabledForeColor(SystemColors.WindowText);
            printOptionsCombo.FormattingEnabled = true;
            printOptionsCombo.SetOwnerDrawEnabled(false);
            printOptionsCombo.Location = new Point(175, 262);
            printOptionsCombo.Margin = new Padding(2);
            printOptionsCombo.Name = StringTable.PrintOptionsComboName();
            printOptionsCombo.SetLeftOffset(0);
            printOptionsCombo.SetWidthOffset(0);
            printOptionsCombo.Size = new Size(208, 26);
            printOptionsCombo.TabIndex = 274;
            printOptionsCombo.SetStoredText(StringTable.GetText4());
            // 
            // Label_PrintOptions
            // 
            ScaledLabel printOptionsLabel = this.PrintOptionsLabel();
            printOptionsLabel.SetAppendTitleSuffix(true);
            printOptionsLabel.Font = CreateFont(0);
            printOptionsLabel.Location = new Point(11, 265);
            printOptionsLabel.Margin = new Padding(2);
            printOptionsLabel.Name = StringTable.PrintOptionsLabelName();
            printOptionsLabel.SetLeftOffset(0);
            printOptionsLabel.SetWidthOffset(0);
            printOptionsLabel.Size = new Size(160, 22);
            printOptionsLabel.TabIndex = 273;
            printOptionsLabel.Text = StringTable.PrintOptionsLabelText();
            printOptionsLabel.SetHintText(StringTable.GetText4());
            // 
            // CheckBox_ClosingStock
            // 
            ScalingCheckBox closingStockBox = this.ClosingStockCheckBox();
            closingStockBox.SetEnabled(true);
            closingStockBox.SetScaleTextEnabled(true);
            closingStockBox.BackColor = SystemColors.Control;
            closingStockBox.Font = CreateFont(0);
            closingStockBox.Location = new Point(175, 226);
            closingStockBox.Margin = new Padding(2);
            closingStockBox.Name = StringTable.ClosingStockBoxName();
            closingStockBox.SetUseAltHandlers(false);
            closingStockBox.SetParentOffset(0);
            closingStockBox.SetWidthOffset(0);
            closingStockBox.Size = new Size(288, 22);
            closingStockBox.TabIndex = 275;
            closingStockBox.Text = StringTable.ClosingStockBoxText();
            closingStockBox.SetStoredText(StringTable.GetText4());
            closingStockBox.UseVisualStyleBackColor = false;
            // 
            // LedgerReportForm
            // 
            this.Controls.Add(closingStockBox);
            this.Controls.Add(printOptionsCombo);
            this.Controls.Add(printOptionsLabel);
            this.Controls.Add(fiscalCombo);
            this.Controls.Add(fiscalLabel);
            this.Controls.Add(confirmCombo);
            this.Controls.Add(confirmLabel);
            this.Controls.Add(branchPanel);
            this.Controls.Add(branchLabel);
            this.Controls.Add(previewButton);
            this.Controls.Add(testButton);
            this.Controls.Add(printerCombo);
            this.Controls.Add(printerLabel);
            this.Controls.Add(languageCombo);
            this.Controls.Add(languageLabel);
            this.Controls.Add(searchEndButton);
            this.Controls.Add(endAcctBox);
            this.Controls.Add(endAcctLabel);
            this.Controls.Add(searchStartButton);
            this.Controls.Add(startAcctBox);
            this.Controls.Add(startAcctLabel);
            this.Controls.Add(endDateBox);
            this.Controls.Add(endDateLabel);
            this.Controls.Add(startDateBox);
            this.Controls.Add(startDateLabel);
            this.Controls.Add(resetButton);
            this.Controls.Add(printButton);
            this.Name = StringTable.LedgerFormName();
            this.Padding = new Padding(9);
            this.WriteStoredOffsetY(200);
            this.Size = new Size(1232, 626);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The getter and setter pairs below share one pattern. The getter returns the field. The
        /// setter is locked on this instance by MethodImplOptions.Synchronized; it detaches the
        /// form's handler from the old control, then stores the new control and attaches the
        /// handler to it.
        /// </summary>
        internal virtual ScalingButton ResetButton()
        {
            return this._Button_Reset;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetResetButton(ScalingButton value)
        {
            // A new delegate is created on every call. Removing it from the old control still
            // works because delegate equality compares target and method, not the delegate
            // instance.
            EventHandler eventHandler = new EventHandler(this.Button_Reset_Click);
            // The null checks skip the removal on the first assignment from InitializeComponent.
            // They also let the setter be called with null, which only detaches the handler.
            if (this._Button_Reset != null)
            {
                this._Button_Reset.Click -= eventHandler;
            }

            this._Button_Reset = value;
            if (this._Button_Reset != null)
            {
                this._Button_Reset.Click += eventHandler;
            }
        }

        internal virtual ScalingButton PrintButton()
        {
            return this._Button_Print;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPrintButton(ScalingButton value)
        {
            EventHandler eventHandler = new EventHandler(this.Button_Print_Click);
            if (this._Button_Print != null)
            {
                this._Button_Print.Click -= eventHandler;
            }

            this._Button_Print = value;
            if (this._Button_Print != null)
            {
                this._Button_Print.Click += eventHandler;
            }
        }

        internal virtual StyledComboBox LanguageComboBox()
        {
            return this._ComboBox_Language;
        }

        /// <summary>
        /// This control has no event handler here, so the setter only stores the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetLanguageComboBox(StyledComboBox value)
        {
            this._ComboBox_Language = value;
        }

        internal virtual ScaledLabel LanguageLabel()
        {
            return this._Label_Language;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetLanguageLabel(ScaledLabel value)
        {
            this._Label_Language = value;
        }

        internal virtual ScalingButton SearchEndAcctButton()
        {
            return this._Button_SearchEndAcctCode;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetSearchEndAcctButton(ScalingButton value)
        {
            EventHandler eventHandler = new EventHandler(this.Button_SearchEndAcctCode_Click);
            if (this._Button_SearchEndAcctCode != null)
            {
                this._Button_SearchEndAcctCode.Click -= eventHandler;
            }

            this._Button_SearchEndAcctCode = value;
            if (this._Button_SearchEndAcctCode != null)
            {
                this._Button_SearchEndAcctCode.Click += eventHandler;
            }
        }

        internal virtual OverwriteTextBox EndAcctCodeTextBox()
        {
            return this._TextBox_EndAcctCode;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetEndAcctCodeTextBox(OverwriteTextBox value)
        {
            // Only KeyPress is wired on the end code box, so Escape opens the account lookup for
            // it. The start code box also gets a Validated handler.
            KeyPressEventHandler keyPressEventHandler = new KeyPressEventHandler(this.TextBox_EndAcctCode_KeyPress);
            if (this._TextBox_EndAcctCode != null)
            {
                this._TextBox_EndAcctCode.KeyPress -= keyPressEventHandler;
            }

            this._TextBox_EndAcctCode = value;
            if (this._TextBox_EndAcctCode != null)
            {
                this._TextBox_EndAcctCode.KeyPress += keyPressEventHandler;
            }
        }

        internal virtual ScaledLabel EndAcctCodeLabel()
        {
            return this._Label_EndAcctCode;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetEndAcctCodeLabel(ScaledLabel value)
        {
            this._Label_EndAcctCode = value;
        }

        internal virtual ScalingButton SearchStartAcctButton()
        {
            return this._Button_SearchStartAcctCode;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetSearchStartAcctButton(ScalingButton value)
        {
            EventHandler eventHandler = new EventHandler(this.Button_SearchStartAcctCode_Click);
            if (this._Button_SearchStartAcctCode != null)
            {
                this._Button_SearchStartAcctCode.Click -= eventHandler;
            }

            this._Button_SearchStartAcctCode = value;
            if (this._Button_SearchStartAcctCode != null)
            {
                this._Button_SearchStartAcctCode.Click += eventHandler;
            }
        }

        internal virtual OverwriteTextBox StartAcctCodeTextBox()
        {
            return this._TextBox_StartAcctCode;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetStartAcctCodeTextBox(OverwriteTextBox value)
        {
            // Two handlers move together. KeyPress opens the lookup on Escape, and Validated
            // copies the start code into a blank end code.
            KeyPressEventHandler keyPressEventHandler = new KeyPressEventHandler(this.TextBox_StartAcctCode_KeyPress);
            EventHandler eventHandler = new EventHandler(this.TextBox_StartAcctCode_Validated);
            if (this._TextBox_StartAcctCode != null)
            {
                this._TextBox_StartAcctCode.KeyPress -= keyPressEventHandler;
                this._TextBox_StartAcctCode.Validated -= eventHandler;
            }

            this._TextBox_StartAcctCode = value;
            if (this._TextBox_StartAcctCode != null)
            {
                this._TextBox_StartAcctCode.KeyPress += keyPressEventHandler;
                this._TextBox_StartAcctCode.Validated += eventHandler;
            }
        }

        internal virtual ScaledLabel StartAcctCodeLabel()
        {
            return this._Label_StartAcctCode;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetStartAcctCodeLabel(ScaledLabel value)
        {
            this._Label_StartAcctCode = value;
        }

        internal virtual DateTextBox EndDateBox()
        {
            return this._DateBox_EndDate;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetEndDateBox(DateTextBox value)
        {
            // Validating is used rather than Validated, so setting Cancel in the handler keeps
            // focus in the end date box while the range is reversed.
            CancelEventHandler cancelEventHandler = new CancelEventHandler(this.DateBox_EndDate_Validating);
            if (this._DateBox_EndDate != null)
            {
                this._DateBox_EndDate.Validating -= cancelEventHandler;
            }

            this._DateBox_EndDate = value;
            if (this._DateBox_EndDate != null)
            {
                this._DateBox_EndDate.Validating += cancelEventHandler;
            }
        }

        internal virtual ScaledLabel EndDateLabel()
        {
            return this._Label_EndDate;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetEndDateLabel(ScaledLabel value)
        {
            this._Label_EndDate = value;
        }

        internal virtual DateTextBox StartDateBox()
        {
            return this._DateBox_StartDate;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetStartDateBox(DateTextBox value)
        {
            // Validated runs after the start box has accepted its value, so the handler only
            // pushes the end date forward and never blocks focus.
            EventHandler eventHandler = new EventHandler(this.DateBox_StartDate_Validated);
            if (this._DateBox_StartDate != null)
            {
                this._DateBox_StartDate.Validated -= eventHandler;
            }

            this._DateBox_StartDate = value;
            if (this._DateBox_StartDate != null)
            {
                this._DateBox_StartDate.Validated += eventHandler;
            }
        }

        internal virtual ScaledLabel StartDateLabel()
        {
            return this._Label_StartDate;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetStartDateLabel(ScaledLabel value)
        {
            this._Label_StartDate = value;
        }

        internal virtual StyledComboBox PrinterComboBox()
        {
            return this._ComboBox_Printer;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPrinterComboBox(StyledComboBox value)
        {
            this._ComboBox_Printer = value;
        }

        internal virtual ScaledLabel PrinterLabel()
        {
            return this._Label_Printer;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPrinterLabel(ScaledLabel value)
        {
            this._Label_Printer = value;
        }

        internal virtual ScalingButton TestButton()
        {
            return this._Button_Test;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetTestButton(ScalingButton value)
        {
            EventHandler eventHandler = new EventHandler(this.Button_Test_Click);
            if (this._Button_Test != null)
            {
                this._Button_Test.Click -= eventHandler;
            }

            this._Button_Test = value;
            if (this._Button_Test != null)
            {
                this._Button_Test.Click += eventHandler;
            }
        }

        internal virtual ScalingButton PreviewButton()
        {
            return this._Button_Preview;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPreviewButton(ScalingButton value)
        {
            EventHandler eventHandler = new EventHandler(this.Button_Preview_Click);
            if (this._Button_Preview != null)
            {
                this._Button_Preview.Click -= eventHandler;
            }

            this._Button_Preview = value;
            if (this._Button_Preview != null)
            {
                this._Button_Preview.Click += eventHandler;
            }
        }

        /// <summary>
        /// The branch panel is reached through this getter everywhere: query filters, the branch
        /// count check, the report title and the ledger builder's Footer.
        /// </summary>
        internal virtual BranchCheckListForm BranchSelectorPanel()
        {
            return this._Panel_BranchList;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetBranchSelectorPanel(BranchCheckListForm value)
        {
            this._Panel_BranchList = value;
        }

        internal virtual ScaledLabel BranchListLabel()
        {
            return this._Label_BranchList;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetBranchListLabel(ScaledLabel value)
        {
            this._Label_BranchList = value;
        }

        internal virtual StyledComboBox FromFiscalDateComboBox()
        {
            return this._ComboBox_FromFiscalDate;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetFromFiscalDateComboBox(StyledComboBox value)
        {
            this._ComboBox_FromFiscalDate = value;
        }

        internal virtual ScaledLabel FromFiscalDateLabel()
        {
            return this._Label_FromFiscalDate;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetFromFiscalDateLabel(ScaledLabel value)
        {
            this._Label_FromFiscalDate = value;
        }

        internal virtual StyledComboBox ConfirmStatusComboBox()
        {
            return this._ComboBox_ConfirmStatus;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetConfirmStatusComboBox(StyledComboBox value)
        {
            this._ComboBox_ConfirmStatus = value;
        }

        internal virtual ScaledLabel ConfirmStatusLabel()
        {
            return this._Label_ConfirmStatus;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetConfirmStatusLabel(ScaledLabel value)
        {
            this._Label_ConfirmStatus = value;
        }

        internal virtual StyledComboBox PrintOptionsComboBox()
        {
            return this._ComboBox_PrintOptions;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPrintOptionsComboBox(StyledComboBox value)
        {
            this._ComboBox_PrintOptions = value;
        }

        internal virtual ScaledLabel PrintOptionsLabel()
        {
            return this._Label_PrintOptions;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPrintOptionsLabel(ScaledLabel value)
        {
            this._Label_PrintOptions = value;
        }

        internal virtual ScalingCheckBox ClosingStockCheckBox()
        {
            return this._CheckBox_ClosingStock;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetClosingStockCheckBox(ScalingCheckBox value)
        {
            this._CheckBox_ClosingStock = value;
        }

        /// <summary>
        /// Load is subscribed before InitializeComponent runs. The tab page's Session is then set
        /// to this control.
        /// </summary>
        public LedgerReportForm(CustomTabPage tabPage, bool showBranches)
        {
            this.Load += new EventHandler(this.LedgerReportForm_Load);
            this.InitializeComponent();
            this._tabPage = tabPage;
            this._showBranches = showBranches;
            this._tabPage.Session = this;
            // Without branches, the language and printer rows move up by 40 pixels; for example,
            // the language combo goes from 302 to 262, the row the hidden print options used.
            // checked makes an overflowing Top throw instead of wrapping.
            if (!this._showBranches)
            {
                this.LanguageLabel().Top = checked(this.LanguageLabel().Top - 40);
                this.LanguageComboBox().Top = checked(this.LanguageComboBox().Top - 40);
                this.PrinterLabel().Top = checked(this.PrinterLabel().Top - 40);
                this.PrinterComboBox().Top = checked(this.PrinterComboBox().Top - 40);
                this.PrintOptionsLabel().Visible = false;
                this.PrintOptionsComboBox().Visible = false;
                this.BranchListLabel().Visible = false;
                this.BranchSelectorPanel().Visible = false;
            }
        }

        /// <summary>
        /// Preview passes TaskKind.None, which ExportExcelPackage handles by saving the package and
        /// opening the file.
        /// </summary>
        private void Button_Preview_Click(object sender, EventArgs e)
        {
            this.RunReport(ProgressDialog.TaskKind.None);
        }

        /// <summary>
        /// Print passes TaskKind.Idle. RunReport then hands the chosen printer to the dialog, and
        /// the export prints the workbook and deletes the file.
        /// </summary>
        private void Button_Print_Click(object sender, EventArgs e)
        {
            this.RunReport(ProgressDialog.TaskKind.Idle);
        }

        /// <summary>
        /// Branch-less forms always pass this check, because the first operand short-circuits the
        /// count.
        /// </summary>
        private bool NoBranchSelected()
        {
            // Returns true when branches are shown and CountChecked on the branch panel
            // returns 0.
            return this._showBranches && this.BranchSelectorPanel().CountChecked() == 0;
        }

        /// <summary>
        /// Title and text are translated with a context made of this control's object path plus
        /// BranchMessageContext. AppConfig.LastFileName is passed as the third argument, while
        /// report text uses the report language.
        /// </summary>
        private void ShowNoBranchMessage()
        {
            string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchMessageContext(), StringTable.ErrorTitleKey(), AppConfig.LastFileName);
            string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchMessageContext(), StringTable.NoBranchSelectedKey(), AppConfig.LastFileName);
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Settings are read before the branch check, so the copy reflects the controls at the
        /// moment of the click. If no branch is ticked, only the message appears and the inputs
        /// stay as they are. Otherwise the modal dialog runs with ExportExcelPackage as its
        /// predicate, and the inputs are reset after it closes, whatever the export returned.
        /// </summary>
        private void RunReport(ProgressDialog.TaskKind action)
        {
            ReportSettings settings = this.CollectSettings();
            if (this.NoBranchSelected())
            {
                this.ShowNoBranchMessage();
            }
            else
            {
                settings.SetAction(action);
                ProgressDialog dialog = new ProgressDialog(this._tabPage.Title, action, settings);
                // ExportExcelPackage matches the predicate shape of a settings object, the dialog
                // and a BackgroundWorker. With a worker present, the export reports progress and
                // checks for cancellation.
                dialog.SetPredicate(new ProgressDialog.WorkerPredicate(this.ExportExcelPackage));
                if (action == ProgressDialog.TaskKind.Idle)
                {
                    dialog.SetPrinterName(this.PrinterComboBox().Text);
                }
                // ShowDialog is modal, so ResetInputs runs only once the dialog has closed.
                dialog.ShowDialog();
                this.ResetInputs();
            }
        }

        /// <summary>
        /// Only this button clears the branch ticks. ResetInputs, which also runs after every
        /// report, leaves the branch selection as it is.
        /// </summary>
        private void Button_Reset_Click(object sender, EventArgs e)
        {
            if (this._showBranches)
            {
                this.BranchSelectorPanel().UncheckAll();
            }
            this.ResetInputs();
        }

        private void Button_SearchEndAcctCode_Click(object sender, EventArgs e)
        {
            this.LookupAccount(this.EndAcctCodeTextBox());
        }

        private void Button_SearchStartAcctCode_Click(object sender, EventArgs e)
        {
            this.LookupAccount(this.StartAcctCodeTextBox());
        }

        /// <summary>
        /// Runs the same export synchronously from the click handler, with no dialog and no worker,
        /// so no progress is reported and cancellation is never checked. Action None means the file
        /// is opened afterwards. The button is hidden on load unless DataStore.DebuggerAttached is
        /// true.
        /// </summary>
        private void Button_Test_Click(object sender, EventArgs e)
        {
            ReportSettings settings = this.CollectSettings();
            if (this.NoBranchSelected())
            {
                this.ShowNoBranchMessage();
            }
            else
            {
                settings.SetAction(ProgressDialog.TaskKind.None);
                this.ExportExcelPackage(settings, null, null);
                this.ResetInputs();
            }
        }

        private void DateBox_EndDate_Validating(object sender, CancelEventArgs e)
        {
            // The IsoDate strings are compared with a binary string comparison. The order is
            // therefore right only while both strings share the same fixed-width, year-first
            // layout. A negative result shows the translated error and sets Cancel, so focus stays
            // in the end date box.
            if (Operators.CompareString(this.EndDateBox().IsoDate, this.StartDateBox().IsoDate, false) < 0)
            {
                string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DateMessageContext(), StringTable.ErrorTitleKey(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DateMessageContext(), StringTable.InvalidDateRangeKey(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                e.Cancel = true;
            }
        }

        private void DateBox_StartDate_Validated(object sender, EventArgs e)
        {
            // A start date later than the end date is corrected without a message: the end date
            // takes the start date's value, so the range is no longer reversed after leaving the
            // start box.
            if (Operators.CompareString(this.StartDateBox().IsoDate, this.EndDateBox().IsoDate, false) > 0)
            {
                this.EndDateBox().CompactDate = this.StartDateBox().IsoDate;
            }
        }

        /// <summary>
        /// Maps the tab page's command flags to this form's buttons: Slot2 resets, Slot3 previews
        /// and Slot4 prints. Any other flag is ignored.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
                case CustomTabPage.TabPageFlag.Slot2:
                    this.ResetButton().TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot3:
                    this.PreviewButton().TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot4:
                    this.PrintButton().TryClick();
                    break;
            }
        }

        /// <summary>
        /// Enables the three flags that OnSettingsApplied handles. Load calls it only after the
        /// permission check has passed.
        /// </summary>
        private void EnableCommandFlags()
        {
            this._tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            this._tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            this._tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
        }

        /// <summary>
        /// True only when branches are shown and the detailed print option is chosen. The group
        /// columns, the cursor sort key, the seek keys, the same-group test, the group-query branch
        /// filter and the sheet name all depend on this one test, which keeps them in step.
        /// </summary>
        private bool IsBranchDetail(ReportSettings settings)
        {
            return this._showBranches && settings.Mode() == ReportMode.Detailed;
        }

        /// <summary>
        /// Table-qualified column of the table CachedString846 as built by ActiveStore.TableColumn.
        /// InitQuery also names this table as the query label.
        /// </summary>
        private static string TransColumn(string column)
        {
            return StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), column);
        }

        /// <summary>
        /// Same qualification for the table CachedString999, which InitAccountJoin joins to the
        /// transaction table.
        /// </summary>
        private static string AccountColumn(string column)
        {
            return StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), column);
        }

        /// <summary>
        /// Adds one more conjunct: CachedString217, AndKeyword, CachedString217, then the
        /// condition. AndKeyword is always added, so the incoming where must already hold at least
        /// one condition.
        /// </summary>
        private static string AppendCondition(string where, string condition)
        {
            where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            return where + StringTable.CachedString217() + condition;
        }

        private static string AppendAccountRange(string where, ReportSettings settings)
        {
            // Both bounds compare the same column, CachedString849: the lower bound uses the
            // operator text CachedString857 and the upper bound CachedString859. Each code goes
            // through ActiveStore.EscapeValue and is followed by CachedString216.
            string column = TransColumn(StringTable.CachedString849());
            // A bound that is blank after Trim adds nothing, so an empty start and end leave the
            // account range open. The untrimmed code is what gets escaped into the condition.
            if (settings.StartAcctCode().Trim().Length > 0)
            {
                where = AppendCondition(where, column + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(settings.StartAcctCode()) + StringTable.CachedString216());
            }
            if (settings.EndAcctCode().Trim().Length > 0)
            {
                where = AppendCondition(where, column + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(settings.EndAcctCode()) + StringTable.CachedString216());
            }
            return where;
        }

        private static string AppendDateRange(string where, ReportSettings settings)
        {
            // The date column CachedString856 is bounded with the same operators as the account
            // range.
            string column = TransColumn(StringTable.CachedString856());
            // A start date equal to DateHelper.GetCurrentCode() is treated as open and adds no
            // lower bound. Likewise, an end date equal to DateHelper.GetConfiguredStamp() adds no
            // upper bound.
            if (Operators.CompareString(settings.StartDate(), DateHelper.GetCurrentCode(), false) != 0)
            {
                where = AppendCondition(where, column + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(settings.StartDate()) + StringTable.CachedString216());
            }
            if (Operators.CompareString(settings.EndDate(), DateHelper.GetConfiguredStamp(), false) != 0)
            {
                where = AppendCondition(where, column + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(settings.EndDate()) + StringTable.CachedString216());
            }
            return where;
        }

        private static string AppendConfirmStatus(string where, ReportSettings settings)
        {
            // Three-way filter that matches the codes CollectSettings sets. CachedString306 keeps
            // rows whose ConfirmedColumn holds, CachedString310 puts NotKeyword in front of it,
            // and any other value, including the CachedString238 default, adds no filter.
            if (Operators.CompareString(settings.ConfirmStatus(), StringTable.CachedString306(), false) == 0)
            {
                where = AppendCondition(where, TransColumn(StringTable.ConfirmedColumn()));
            }
            else if (Operators.CompareString(settings.ConfirmStatus(), StringTable.CachedString310(), false) == 0)
            {
                where = AppendCondition(where, StartupChecks.ActiveStore.NotKeyword() + StringTable.CachedString217() + TransColumn(StringTable.ConfirmedColumn()));
            }
            return where;
        }

        /// <summary>
        /// Resets a SchemaNode and points it at the current data source, the session token and the
        /// transaction table. Every report query starts here, so the Build methods only add
        /// columns, filters, ordering and a destination.
        /// </summary>
        private static void InitQuery(SchemaNode query)
        {
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString864();
            query.Label = StringTable.CachedString846();
        }

        /// <summary>
        /// Join description for the account table CachedString999. Its Format links the account
        /// table's CachedString849 column to the transaction table's CachedString849 column through
        /// CachedString1000. The group and opening queries place it in column slot 0.
        /// </summary>
        private static void InitAccountJoin(ColumnDef join)
        {
            join.Reset();
            join.Name = StartupChecks.DataSource;
            join.Type = StartupChecks.SessionToken;
            join.Length = StringTable.CachedString866();
            join.Decimals = StringTable.CachedString999();
            join.Format = AccountColumn(StringTable.CachedString849()) + StringTable.CachedString1000() + TransColumn(StringTable.CachedString849());
        }

        /// <summary>
        /// Columns that identify a group: the account column, then the branch column
        /// CachedString227 in branch-detail mode, then CachedString369. For example, with branches
        /// shown and the detailed option this yields three columns, otherwise two, which is the
        /// same count GroupKeys returns.
        /// </summary>
        private string GroupColumns(ReportSettings settings)
        {
            string columns = TransColumn(StringTable.CachedString849());
            if (this.IsBranchDetail(settings))
            {
                columns = columns + StringTable.GetText37() + TransColumn(StringTable.CachedString227());
            }
            return columns + StringTable.GetText37() + TransColumn(StringTable.CachedString369());
        }

        /// <summary>
        /// Starts from the ledger builder's file link and appends the branch panel's filter
        /// whenever branches are shown. The group query, by contrast, adds that filter only in
        /// branch-detail mode.
        /// </summary>
        private string BranchWhere()
        {
            string where = this._ledgerBuilder.BuildFileLink(StringTable.CachedString846());
            if (this._showBranches)
            {
                where = where + this.BranchSelectorPanel().BuildQuery(StringTable.CachedString846(), true);
            }
            return where;
        }

        private void BuildGroupQuery(SchemaNode query, ColumnDef join, ReportSettings settings)
        {
            // The join and the query are reset first, so a SchemaNode used earlier (as
            // BuildWorkbookDataSimple does with its subledger probe) starts clean.
            InitAccountJoin(join);
            InitQuery(query);
            query.Flagged = true;
            string columns = this.GroupColumns(settings);
            // The four account columns after the group keys bring the name, the local name, the
            // subledger flag and the show-description switch. The exporters read the name pair and
            // ShowDescriptionColumn from each group row.
            columns = columns + StringTable.GetText37() + AccountColumn(StringTable.AccountNameColumn());
            columns = columns + StringTable.GetText37() + AccountColumn(StringTable.AccountLocalNameColumn());
            columns = columns + StringTable.GetText37() + AccountColumn(StringTable.SubLedgerColumn());
            columns = columns + StringTable.GetText37() + AccountColumn(StringTable.ShowDescriptionColumn());
            query.Name = columns;
            query.SetColumnAt(0, join);
            // Groups are limited to active accounts and the account range, plus branches in
            // branch-detail mode. Dates and confirmation status are not applied here, so a group
            // can have no detail or opening rows; the exporters skip such groups.
            string where = this._ledgerBuilder.BuildFileLink(StringTable.CachedString846());
            where = AppendCondition(where, AccountColumn(StringTable.ActiveColumn()) + StringTable.ActiveCondition());
            if (this.IsBranchDetail(settings))
            {
                where = where + this.BranchSelectorPanel().BuildQuery(StringTable.CachedString846(), true);
            }
            where = AppendAccountRange(where, settings);
            query.Alias = where;
            query.Destination = StringTable.GroupQueryName();
        }

        /// <summary>
        /// Detail lines: the two document columns, the date, the account, the branch only when
        /// AppConfig.IsVerbose, the currency, the description, the reference and both amounts.
        /// </summary>
        private void BuildDetailQuery(SchemaNode query, ReportSettings settings)
        {
            InitQuery(query);
            string columns = TransColumn(StringTable.CachedString847());
            columns = columns + StringTable.GetText37() + TransColumn(StringTable.CachedString848());
            columns = columns + StringTable.GetText37() + TransColumn(StringTable.CachedString856());
            columns = columns + StringTable.GetText37() + TransColumn(StringTable.CachedString849());
            if (AppConfig.IsVerbose)
            {
                columns = columns + StringTable.GetText37() + TransColumn(StringTable.CachedString227());
            }
            columns = columns + StringTable.GetText37() + TransColumn(StringTable.CachedString369());
            columns = columns + StringTable.GetText37() + TransColumn(StringTable.DescriptionColumn());
            columns = columns + StringTable.GetText37() + TransColumn(StringTable.ReferenceColumn());
            columns = columns + StringTable.GetText37() + TransColumn(StringTable.ForeignAmountColumn());
            columns = columns + StringTable.GetText37() + TransColumn(StringTable.CachedString854());
            query.Name = columns;
            // The filters stack in a fixed order: file link and branches, account range, date
            // range, then confirmation status.
            string where = this.BranchWhere();
            where = AppendAccountRange(where, settings);
            where = AppendDateRange(where, settings);
            where = AppendConfirmStatus(where, settings);
            query.Alias = where;
            // Rows are ordered by date, then the two document columns, then CachedString305.
            // Within a group, the exporters write them in that order, and the running balance
            // accumulates in that order.
            string order = TransColumn(StringTable.CachedString856());
            order = order + StringTable.GetText37() + TransColumn(StringTable.CachedString847());
            order = order + StringTable.GetText37() + TransColumn(StringTable.CachedString848());
            order = order + StringTable.GetText37() + TransColumn(StringTable.CachedString305());
            query.Mapping = order;
            query.Destination = StringTable.DetailQueryName();
        }

        /// <summary>
        /// Opening balances use the same link, branch and account filters as the detail query.
        /// Instead of the date range, they compare the date column with the start date through
        /// CachedString228. The caller supplies the selected columns, so the two loaders differ
        /// only in how the amounts are summed.
        /// </summary>
        private void BuildOpeningQuery(SchemaNode query, ColumnDef join, string columns, ReportSettings settings)
        {
            query.Name = columns;
            query.SetColumnAt(0, join);
            string where = this.BranchWhere();
            where = AppendAccountRange(where, settings);
            where = AppendCondition(where, TransColumn(StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(settings.StartDate()) + StringTable.CachedString216());
            query.Alias = where;
            // Source is set to GroupColumns, so the opening rows carry exactly the group's key
            // columns.
            query.Source = this.GroupColumns(settings);
            // The having text is LoadString485; the currency column compared with
            // AppConfig.ReportFormat through NotEqualOperator; AndKeyword; SumOf the foreign
            // amount with NonZeroSuffix; GroupCloser; then OrKeyword and SumOf the base amount
            // with NonZeroSuffix.
            string having = StringTable.LoadString485();
            having = having + StringTable.CachedString217() + TransColumn(StringTable.CachedString369()) + StringTable.NotEqualOperator() + StartupChecks.ActiveStore.EscapeValue(AppConfig.ReportFormat) + StringTable.CachedString216();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.SumOf(StringTable.ForeignAmountColumn()) + StringTable.NonZeroSuffix();
            having = having + StringTable.GroupCloser();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.SumOf(StringTable.CachedString854()) + StringTable.NonZeroSuffix();
            query.Target = having;
            query.Destination = StringTable.OpeningQueryName();
        }

        private bool LoadCursors(SchemaNode[] queries, ReportSettings settings, BackgroundWorker worker)
        {
            // All three queries run in one QueryTables call, in the report language. The result
            // tables are read by position, so index 0 must hold the group query, index 1 the
            // detail query and index 2 the opening query.
            DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries, settings.Language());
            // Progress reaches 10 after the query and 30 after indexing. A cancellation pending at
            // either point returns false before any export work starts. With no worker, both
            // checks are skipped.
            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    return false;
                }
                worker.ReportProgress(10);
            }
            this._groupCursor = new RowCursor(tables[0]);
            this._detailCursor = new RowCursor(tables[1]);
            this._openingCursor = new RowCursor(tables[2]);
            // Branch-detail mode picks DetailedSortKey, otherwise SummarySortKey. The same
            // IsBranchDetail test chooses between three and two values in GroupKeys, which the
            // exporters pass to Seek on these indexes.
            string sortKey = this.IsBranchDetail(settings) ? StringTable.DetailedSortKey() : StringTable.SummarySortKey();
            this._groupCursor.AddIndex(sortKey, StringTable.GetText4());
            this._detailCursor.AddIndex(sortKey, StringTable.GetText4());
            this._openingCursor.AddIndex(sortKey, StringTable.GetText4());
            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    return false;
                }
                worker.ReportProgress(30);
            }
            return true;
        }

        /// <summary>
        /// This alternative data loader always processes subledgers. It sums the opening amounts
        /// with SumColumn instead of the CASE expression built in OpeningAmountColumn. The export
        /// methods call BuildWorkbookDataSimple instead.
        /// </summary>
        public bool BuildWorkbookData(object config, ProgressDialog dialog, BackgroundWorker worker)
        {
            ReportSettings settings = (ReportSettings)config;
            ColumnDef groupJoin = new ColumnDef();
            ColumnDef openingJoin = new ColumnDef();
            SchemaNode groupQuery = new SchemaNode();
            SchemaNode detailQuery = new SchemaNode();
            SchemaNode openingQuery = new SchemaNode();
            SchemaNode[] queries = new SchemaNode[3];
            // A fresh LedgerBuilder is created for each load. ReportType takes the confirmation
            // code, and Footer takes the branch panel when branches are shown.
            this._ledgerBuilder = new LedgerBuilder();
            this._ledgerBuilder.CurrentAccount = settings.FiscalFromDate();
            this._ledgerBuilder.RangeEnd = settings.StartDate();
            this._ledgerBuilder.RangeStart = settings.EndDate();
            if (this._showBranches)
            {
                this._ledgerBuilder.Footer = this.BranchSelectorPanel();
            }
            this._ledgerBuilder.ReportType = settings.ConfirmStatus();
            this._ledgerBuilder.HasPriorPeriod = false;
            this._ledgerBuilder.IncludeClosing = settings.ClosingStock();
            this._ledgerBuilder.IncludeRange = false;
            this._ledgerBuilder.ProcessSubLedger = true;
            // Generate runs after every builder property has been set from the settings and before
            // any query asks the builder for its file link.
            this._ledgerBuilder.Generate();
            this.BuildGroupQuery(groupQuery, groupJoin, settings);
            this.BuildDetailQuery(detailQuery, settings);
            InitAccountJoin(openingJoin);
            InitQuery(openingQuery);
            string columns = this.GroupColumns(settings);
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumColumn(StringTable.CachedString846(), StringTable.ForeignAmountColumn(), StringTable.ForeignAmountColumn());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumColumn(StringTable.CachedString846(), StringTable.CachedString854(), StringTable.CachedString854());
            this.BuildOpeningQuery(openingQuery, openingJoin, columns, settings);
            queries[0] = groupQuery;
            queries[1] = detailQuery;
            queries[2] = openingQuery;
            return this.LoadCursors(queries, settings, worker);
        }

        /// <summary>
        /// Loader used by both exporters. It first checks whether any subledger account falls in
        /// the requested code range and passes the answer to the ledger builder as ProcessSubLedger
        /// before Generate. It then builds the three report queries and loads them into the
        /// cursors. It returns false only when LoadCursors sees a cancellation.
        /// </summary>
        public bool BuildWorkbookDataSimple(object config, ProgressDialog dialog, BackgroundWorker worker)
        {
            ReportSettings settings = (ReportSettings)config;
            ColumnDef groupJoin = new ColumnDef();
            ColumnDef openingJoin = new ColumnDef();
            SchemaNode groupQuery = new SchemaNode();
            SchemaNode detailQuery = new SchemaNode();
            SchemaNode openingQuery = new SchemaNode();
            SchemaNode[] queries = new SchemaNode[3];
            InitAccountJoin(groupJoin);
            InitQuery(groupQuery);
            groupQuery.Flagged = true;
            groupQuery.Name = TransColumn(StringTable.CachedString849());
            groupQuery.SetColumnAt(0, groupJoin);
            // The subledger flag column alone is the first condition, so the account range can be
            // ANDed after it.
            string where = AccountColumn(StringTable.SubLedgerColumn());
            where = AppendAccountRange(where, settings);
            groupQuery.Alias = where;
            groupQuery.Destination = StringTable.SubLedgerQueryName();
            // The probe runs on its own, ahead of the batched query, and only its row count is
            // used. groupQuery and groupJoin are reused for it and reset again by BuildGroupQuery.
            RowCursor subLedgerAccounts = new RowCursor(StartupChecks.ActiveStore.QueryTable(groupQuery));
            this._ledgerBuilder = new LedgerBuilder();
            this._ledgerBuilder.CurrentAccount = settings.FiscalFromDate();
            this._ledgerBuilder.RangeEnd = settings.StartDate();
            this._ledgerBuilder.RangeStart = settings.EndDate();
            if (this._showBranches)
            {
                this._ledgerBuilder.Footer = this.BranchSelectorPanel();
            }
            this._ledgerBuilder.ReportType = settings.ConfirmStatus();
            this._ledgerBuilder.HasPriorPeriod = false;
            this._ledgerBuilder.IncludeClosing = settings.ClosingStock();
            this._ledgerBuilder.IncludeRange = false;
            // For example, a code range that contains no subledger account returns zero rows, so
            // ProcessSubLedger is false.
            this._ledgerBuilder.ProcessSubLedger = subLedgerAccounts.Count() > 0;
            this._ledgerBuilder.Generate();
            this.BuildGroupQuery(groupQuery, groupJoin, settings);
            this.BuildDetailQuery(detailQuery, settings);
            InitAccountJoin(openingJoin);
            InitQuery(openingQuery);
            string columns = this.GroupColumns(settings);
            // Both amount columns go through OpeningAmountColumn, so rows are replaced according
            // to the fiscal from date and the account's opening flag before aggregation.
            columns = columns + StringTable.GetText37() + this.OpeningAmountColumn(settings, StringTable.ForeignAmountColumn());
            columns = columns + StringTable.GetText37() + this.OpeningAmountColumn(settings, StringTable.CachedString854());
            this.BuildOpeningQuery(openingQuery, openingJoin, columns, settings);
            queries[0] = groupQuery;
            queries[1] = detailQuery;
            queries[2] = openingQuery;
            return this.LoadCursors(queries, settings, worker);
        }

        /// <summary>
        /// Per-row amount expression for the opening query. ActiveStore.IfExpression yields
        /// CachedString272 when the transaction date, compared through CachedString859 with the
        /// fiscal from date, passes and the account's OpeningFlagColumn is not set. Otherwise it
        /// yields the transaction's own amount.
        /// </summary>
        private string OpeningAmountColumn(ReportSettings settings, string amountColumn)
        {
            string condition = TransColumn(StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(settings.FiscalFromDate()) + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword() + AccountColumn(StringTable.OpeningFlagColumn());
            string expression = StartupChecks.ActiveStore.IfExpression(condition, StringTable.CachedString272(), TransColumn(amountColumn));
            // The expression is aliased back to the amount column's name, so the exporters read
            // opening and detail amounts with the same column name.
            return StartupChecks.ActiveStore.AliasExpression(expression, amountColumn);
        }

        /// <summary>
        /// Returns the current group row's key values in index order: account, then the branch in
        /// branch-detail mode, then CachedString369. Each Seek call receives a freshly built array.
        /// </summary>
        private string[] GroupKeys(ReportSettings settings)
        {
            if (this.IsBranchDetail(settings))
            {
                return new string[]
                {
                    this._groupCursor.GetString(StringTable.CachedString849()),
                    this._groupCursor.GetString(StringTable.CachedString227()),
                    this._groupCursor.GetString(StringTable.CachedString369())
                };
            }
            return new string[]
            {
                this._groupCursor.GetString(StringTable.CachedString849()),
                this._groupCursor.GetString(StringTable.CachedString369())
            };
        }

        /// <summary>
        /// Compares the detail cursor's current row with the current group on the account, the
        /// branch (branch-detail mode only) and CachedString369, using binary string comparison.
        /// The first difference ends that group's detail loop. Because nothing is trimmed here,
        /// spacing differences count as a different group.
        /// </summary>
        private bool IsSameGroup(ReportSettings settings)
        {
            if (Operators.CompareString(this._detailCursor.GetString(StringTable.CachedString849()), this._groupCursor.GetString(StringTable.CachedString849()), false) != 0)
            {
                return false;
            }
            if (this.IsBranchDetail(settings) && Operators.CompareString(this._detailCursor.GetString(StringTable.CachedString227()), this._groupCursor.GetString(StringTable.CachedString227()), false) != 0)
            {
                return false;
            }
            return Operators.CompareString(this._detailCursor.GetString(StringTable.CachedString369()), this._groupCursor.GetString(StringTable.CachedString369()), false) == 0;
        }

        /// <summary>
        /// Joins the trimmed group keys with CachedString249, LoadString485 and LoadString444, with
        /// the branch only in branch-detail mode. The exporters rename or copy a sheet to this name
        /// and then look it up again by the same string.
        /// </summary>
        private string GroupSheetName(ReportSettings settings)
        {
            if (this.IsBranchDetail(settings))
            {
                return this._groupCursor.GetString(StringTable.CachedString849()).Trim() + StringTable.CachedString249() + this._groupCursor.GetString(StringTable.CachedString227()).Trim() + StringTable.LoadString485() + this._groupCursor.GetString(StringTable.CachedString369()).Trim() + StringTable.LoadString444();
            }
            return this._groupCursor.GetString(StringTable.CachedString849()).Trim() + StringTable.LoadString485() + this._groupCursor.GetString(StringTable.CachedString369()).Trim() + StringTable.LoadString444();
        }

        /// <summary>
        /// Translated in the report language. With branches, the panel's GetSelectionText is
        /// appended between LoadString443 and LoadString444.
        /// </summary>
        private string ReportTitle(ReportSettings settings)
        {
            string context = Utilities.BuildObjectPath(this) + StringTable.TitleContext();
            if (this._showBranches)
            {
                return Translator.Translate(context, StringTable.BranchTitleKey(), settings.Language()) + StringTable.LoadString443() + this.BranchSelectorPanel().GetSelectionText() + StringTable.LoadString444();
            }
            return Translator.Translate(context, StringTable.TitleKey(), settings.Language());
        }

        /// <summary>
        /// Changes a column width in Excel through the selection: the columns are selected, their
        /// width is read back from excel.Selection, and delta is added. Select needs the sheet to
        /// be active, which ExportExcel arranges before calling this. For example, a width of 20
        /// with a delta of -12 becomes 8.
        /// </summary>
        private static void AdjustColumnWidth(Excel.Application excel, Excel.Worksheet sheet, string columns, decimal delta)
        {
            ((Excel.Range)sheet.Columns[columns]).Select();
            Excel.Range selection = (Excel.Range)excel.Selection;
            selection.ColumnWidth = decimal.Add(Conversions.ToDecimal(selection.ColumnWidth), delta);
        }

        /// <summary>
        /// Uses the same selection route to delete the whole columns, so the columns to their right
        /// shift left.
        /// </summary>
        private static void DeleteColumns(Excel.Application excel, Excel.Worksheet sheet, string columns)
        {
            ((Excel.Range)sheet.Columns[columns]).Select();
            ((Excel.Range)excel.Selection).Delete();
        }

        /// <summary>
        /// Interop exporter. Each group gets a copy of the template sheet in a workbook opened from
        /// a template resource. Its rows are written to a temporary tab-delimited file, which Excel
        /// opens, and the values are pasted into the sheet. A new workbook starts when the last one
        /// has more than 250 sheets, within the 250 slots of the file and workbook arrays. At the
        /// end the template sheets are removed and the workbooks are opened or printed according to
        /// settings.Action().
        /// </summary>
        public bool ExportExcel(object config, ProgressDialog dialog, BackgroundWorker worker)
        {
            ReportSettings settings = (ReportSettings)config;
            object[] fieldInfo = new object[11];
            string[] files = new string[250];
            ProgressDialog.ExcelSession session = new ProgressDialog.ExcelSession();
            Excel.Application excel = session.ExcelApp;
            Excel.Workbook[] workbooks = new Excel.Workbook[250];
            int workbookCount = 0;
            if (!this.BuildWorkbookDataSimple(config, dialog, worker))
            {
                return false;
            }
            // With no worker the Excel window is shown; with a worker it keeps the session's
            // visibility.
            if (worker == null)
            {
                excel.Visible = true;
            }
            // OpenText column specs for 11 fields. Each entry is {1-based column number, data
            // type}: fields 1 to 5 are read as text and 6 to 11 as general. For example, index 4
            // yields {5, xlTextFormat} and index 5 yields {6, xlGeneralFormat}. The first five
            // written fields are date, document, description, branch and reference; the six amount
            // fields follow.
            for (int column = 0; column < 11; column++)
            {
                fieldInfo[column] = new object[]
                {
                    column + 1,
                    column < 5 ? Excel.XlColumnDataType.xlTextFormat : Excel.XlColumnDataType.xlGeneralFormat
                };
            }
            this._groupCursor.MoveFirst();
            while (!this._groupCursor.IsEof())
            {
                // Both cursors are positioned on the group's keys before deciding whether the
                // group has anything to print.
                this._openingCursor.Seek(this.GroupKeys(settings));
                this._detailCursor.Seek(this.GroupKeys(settings));
                // A group with neither an opening balance nor detail lines gets no sheet and no
                // progress update.
                if (!this._openingCursor.IsEof() || !this._detailCursor.IsEof())
                {
                    // A new workbook is started when none is open yet or when the last one already
                    // holds more than 250 sheets.
                    if (workbookCount == 0 || workbooks[workbookCount - 1].Sheets.Count > 250)
                    {
                        string language = settings.Language();
                        // The previous workbook's path is passed to SaveBytesToFile; it is null
                        // for the first workbook.
                        string previous = workbookCount == 0 ? null : files[workbookCount - 1];
                        // Two language values pick their own template here; any other language
                        // uses the first one.
                        if (Operators.CompareString(language, StringTable.CachedString320(), false) == 0)
                        {
                            files[workbookCount] = Utilities.SaveBytesToFile(AppResources.GetBytes40(), StringTable.LoadString607(), previous);
                        }
                        else if (Operators.CompareString(language, StringTable.CachedString290(), false) == 0)
                        {
                            files[workbookCount] = Utilities.SaveBytesToFile(AppResources.GetBytes42(), StringTable.LoadString607(), previous);
                        }
                        else
                        {
                            files[workbookCount] = Utilities.SaveBytesToFile(AppResources.GetBytes40(), StringTable.LoadString607(), previous);
                        }
                        // The workbook is opened in the shared Excel instance and activated, so
                        // the later Sheets and ActiveSheet calls act on it.
                        workbooks[workbookCount] = excel.Workbooks.Open(files[workbookCount]);
                        ((Excel._Workbook)workbooks[workbookCount]).Activate();
                        workbookCount++;
                    }
                    // The template sheet is copied after the last worksheet. That last sheet is
                    // then selected, renamed with GroupSheetName, fetched again by the new name
                    // and activated.
                    Excel.Workbook book = workbooks[workbookCount - 1];
                    ((Excel._Worksheet)book.Sheets[StringTable.TemplateSheetName()]).Select();
                    ((Excel._Worksheet)excel.ActiveSheet).Copy(Type.Missing, (Excel.Worksheet)book.Worksheets[book.Worksheets.Count]);
                    ((Excel._Worksheet)book.Sheets[book.Worksheets.Count]).Select();
                    string sheetName = this.GroupSheetName(settings);
                    ((Excel.Worksheet)excel.ActiveSheet).Name = sheetName;
                    Excel.Worksheet sheet = (Excel.Worksheet)book.Sheets[sheetName];
                    ((Excel._Worksheet)sheet).Activate();
                    // Six running figures per sheet: debit, credit and balance in the group
                    // currency and in the base currency. wideAmounts becomes true once any of them
                    // exceeds 10,000,000,000.
                    decimal debitForeign = default(decimal);
                    decimal creditForeign = default(decimal);
                    decimal balanceForeign = default(decimal);
                    decimal debitBase = default(decimal);
                    decimal creditBase = default(decimal);
                    decimal balanceBase = default(decimal);
                    int rowCount = 0;
                    bool wideAmounts = false;
                    sheet.Range[StringTable.CachedString877()].Formula = AppHelpers.GetFirstNonEmptyValueOf(settings.Language());
                    sheet.Range[StringTable.TitleCell()].Formula = this.ReportTitle(settings);
                    sheet.Range[StringTable.AccountCodeCell()].Formula = this._groupCursor.GetString(StringTable.CachedString849());
                    sheet.Range[StringTable.AccountNameCell()].Formula = Utilities.SelectTextOrFallback(this._groupCursor.GetString(StringTable.AccountNameColumn()), this._groupCursor.GetString(StringTable.AccountLocalNameColumn()), settings.Language());
                    // A group whose CachedString369 value equals AppConfig.ReportFormat is treated
                    // as base currency. Its currency cells receive GetText4, its foreign amount
                    // fields stay empty, and the foreign columns are deleted later.
                    bool baseCurrency = Operators.CompareString(this._groupCursor.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) == 0;
                    string currency = baseCurrency ? StringTable.GetText4() : this._groupCursor.GetString(StringTable.CachedString369());
                    sheet.Range[StringTable.CurrencyCell1()].Formula = currency;
                    sheet.Range[StringTable.CurrencyCell2()].Formula = currency;
                    sheet.Range[StringTable.CurrencyCell3()].Formula = currency;
                    sheet.Range[StringTable.BaseCurrencyCell1()].Formula = AppConfig.ReportFormat;
                    sheet.Range[StringTable.BaseCurrencyCell2()].Formula = AppConfig.ReportFormat;
                    sheet.Range[StringTable.BaseCurrencyCell3()].Formula = AppConfig.ReportFormat;
                    // Rows go to a temporary UTF-8 file with a 16384-character buffer. Each
                    // written value is followed by CachedString245, each empty field is a bare
                    // tab, and each row ends with WriteLine. rowCount counts the lines for the
                    // copy range.
                    string tempPath = Utilities.CreateTempFilePath(StringTable.TempFileExtension(), null);
                    StreamWriter writer = new StreamWriter(tempPath, false, Encoding.UTF8, 16384);
                    // The opening row is dated one day before the start date. It has three empty
                    // fields, then the translated opening-balance label. Amounts go only to the
                    // balance fields: the foreign balance first unless the group is base currency,
                    // then the base balance.
                    if (!this._openingCursor.IsEof())
                    {
                        writer.Write(DateHelper.FormatDateDefault(DateHelper.AddDays(settings.StartDate(), -1)) + StringTable.CachedString245());
                        writer.Write('\t');
                        writer.Write('\t');
                        writer.Write('\t');
                        writer.Write(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TitleContext(), StringTable.OpeningBalanceKey(), settings.Language()) + StringTable.CachedString245());
                        if (baseCurrency)
                        {
                            writer.Write('\t');
                            writer.Write('\t');
                            writer.Write('\t');
                        }
                        else
                        {
                            writer.Write('\t');
                            writer.Write('\t');
                            // The opening amounts seed the running balances, so every detail row's
                            // balance includes them. For example, an opening of 100 followed by a
                            // detail amount of -30 gives balances of 100 and 70.
                            balanceForeign += this._openingCursor.GetDecimal(StringTable.ForeignAmountColumn());
                            writer.Write(balanceForeign.ToString() + StringTable.CachedString245());
                            if (balanceForeign > 10000000000m)
                            {
                                wideAmounts = true;
                            }
                        }
                        writer.Write('\t');
                        writer.Write('\t');
                        balanceBase += this._openingCursor.GetDecimal(StringTable.CachedString854());
                        writer.Write(balanceBase.ToString() + StringTable.CachedString245());
                        if (balanceBase > 10000000000m)
                        {
                            wideAmounts = true;
                        }
                        writer.WriteLine();
                        rowCount++;
                    }
                    // Reads detail rows forward from the position found by Seek while they belong
                    // to the current group. The cursor ends on the first row of another group or
                    // at the end.
                    while (!this._detailCursor.IsEof() && this.IsSameGroup(settings))
                    {
                        writer.Write(DateHelper.FormatDateDefault(this._detailCursor.GetString(StringTable.CachedString856())) + StringTable.CachedString245());
                        // The document field is the two document columns, each trimmed, joined
                        // with CachedString249.
                        writer.Write(this._detailCursor.GetString(StringTable.CachedString847()).Trim() + StringTable.CachedString249() + this._detailCursor.GetString(StringTable.CachedString848()).Trim() + StringTable.CachedString245());
                        writer.Write(this._detailCursor.GetString(StringTable.DescriptionColumn()) + StringTable.CachedString245());
                        // The branch field is written only in verbose mode. Otherwise a bare tab
                        // keeps the field count, and the branch column is deleted from the sheet
                        // later.
                        if (AppConfig.IsVerbose)
                        {
                            writer.Write(this._detailCursor.GetString(StringTable.CachedString227()) + StringTable.CachedString245());
                        }
                        else
                        {
                            writer.Write('\t');
                        }
                        writer.Write(this._detailCursor.GetString(StringTable.ReferenceColumn()) + StringTable.CachedString245());
                        if (baseCurrency)
                        {
                            writer.Write('\t');
                            writer.Write('\t');
                            writer.Write('\t');
                        }
                        else
                        {
                            // A positive amount goes to the debit field and adds to the debit
                            // total. A negative amount is written to the credit field as its
                            // absolute value and adds to the credit total. Zero writes two empty
                            // fields. The signed amount always adds to the balance; for example,
                            // -250 writes 250 as credit, raises creditForeign by 250 and lowers
                            // balanceForeign by 250.
                            decimal amount = this._detailCursor.GetDecimal(StringTable.ForeignAmountColumn());
                            if (amount > 0m)
                            {
                                writer.Write(amount.ToString() + StringTable.CachedString245());
                                debitForeign += amount;
                                if (debitForeign > 10000000000m)
                                {
                                    wideAmounts = true;
                                }
                            }
                            else
                            {
                                writer.Write('\t');
                            }
                            if (amount < 0m)
                            {
                                writer.Write((-amount).ToString() + StringTable.CachedString245());
                                creditForeign -= amount;
                                if (creditForeign > 10000000000m)
                                {
                                    wideAmounts = true;
                                }
                            }
                            else
                            {
                                writer.Write('\t');
                            }
                            balanceForeign += amount;
                            writer.Write(balanceForeign.ToString() + StringTable.CachedString245());
                            if (balanceForeign > 10000000000m)
                            {
                                wideAmounts = true;
                            }
                        }
                        // Base amounts follow the same debit, credit and balance split for every
                        // group, base-currency groups included.
                        decimal baseAmount = this._detailCursor.GetDecimal(StringTable.CachedString854());
                        if (baseAmount > 0m)
                        {
                            writer.Write(baseAmount.ToString() + StringTable.CachedString245());
                            debitBase += baseAmount;
                            if (debitBase > 10000000000m)
                            {
                                wideAmounts = true;
                            }
                        }
                        else
                        {
                            writer.Write('\t');
                        }
                        if (baseAmount < 0m)
                        {
                            writer.Write((-baseAmount).ToString() + StringTable.CachedString245());
                            creditBase -= baseAmount;
                            if (creditBase > 10000000000m)
                            {
                                wideAmounts = true;
                            }
                        }
                        else
                        {
                            writer.Write('\t');
                        }
                        balanceBase += baseAmount;
                        writer.Write(balanceBase.ToString() + StringTable.CachedString245());
                        if (balanceBase > 10000000000m)
                        {
                            wideAmounts = true;
                        }
                        writer.WriteLine();
                        rowCount++;
                        this._detailCursor.MoveNext();
                    }
                    // The writer is closed before OpenText, so the file is flushed and no longer
                    // held open by this process.
                    writer.Close();
                    // OpenText parses the file as tab-delimited, with no text qualifier and
                    // starting at row 1, using fieldInfo for the column types. The opened text
                    // workbook becomes the active one.
                    excel.Workbooks.OpenText(tempPath, -535, 1, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierNone, false, true, false, false, false, false, false, fieldInfo);
                    Excel.Workbook textBook = excel.ActiveWorkbook;
                    Excel.Worksheet textSheet = (Excel.Worksheet)textBook.Sheets[1];
                    ((Excel._Worksheet)textSheet).Activate();
                    // Copies rowCount rows from the text sheet (TextDataRangePrefix plus rowCount)
                    // and pastes values only at PasteTargetCell, so the template's cell formatting
                    // stays.
                    textSheet.Range[StringTable.TextDataRangePrefix() + rowCount.ToString()].Select();
                    ((Excel.Range)excel.Selection).Copy();
                    ((Excel._Worksheet)sheet).Activate();
                    sheet.Range[StringTable.PasteTargetCell()].Select();
                    ((Excel.Range)excel.Selection).PasteSpecial(Excel.XlPasteType.xlPasteValues, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                    // Borders run to row rowCount + 9 and the totals go on row rowCount + 10. For
                    // example, three written rows give borders through row 12 and totals on row
                    // 13.
                    string borderRange = StringTable.BorderRangePrefix() + checked(rowCount + 9).ToString();
                    RangeHelper.ApplyBorders(excel, sheet, borderRange, Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);
                    RangeHelper.ApplyBorders(excel, sheet, borderRange, Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);
                    string totalRow = checked(rowCount + 10).ToString();
                    // Foreign totals are written only for groups not in the base currency; base
                    // totals are written for every group.
                    if (!baseCurrency)
                    {
                        sheet.Range[StringTable.DebitColumn() + totalRow].Formula = debitForeign;
                        sheet.Range[StringTable.CreditColumn() + totalRow].Formula = creditForeign;
                    }
                    sheet.Range[StringTable.CachedString307() + totalRow].Formula = debitBase;
                    sheet.Range[StringTable.BaseCreditColumn() + totalRow].Formula = creditBase;
                    string foreignTotals = StringTable.DebitColumn() + totalRow + StringTable.ForeignTotalEnd() + totalRow;
                    RangeHelper.ApplyBorders(excel, sheet, foreignTotals, Excel.XlLineStyle.xlContinuous, true, false, true, true, true, false);
                    RangeHelper.ApplyBorders(excel, sheet, foreignTotals, Excel.XlLineStyle.xlDouble, false, true, false, false, false, false);
                    string baseTotals = StringTable.CachedString307() + totalRow + StringTable.BaseTotalEnd() + totalRow;
                    RangeHelper.ApplyBorders(excel, sheet, baseTotals, Excel.XlLineStyle.xlContinuous, true, false, true, true, true, false);
                    RangeHelper.ApplyBorders(excel, sheet, baseTotals, Excel.XlLineStyle.xlDouble, false, true, false, false, false, false);
                    ((Excel.Range)sheet.Rows[totalRow + StringTable.CachedString237() + totalRow]).Select();
                    Excel.Range totalSelection = (Excel.Range)excel.Selection;
                    totalSelection.RowHeight = 24.3;
                    totalSelection.Font.Bold = true;
                    totalSelection.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    // The width changes run before the column deletions below, because deleting a
                    // column shifts the letters of the columns to its right. For example, a
                    // base-currency, non-verbose group with the description shown and wide amounts
                    // changes DescriptionWidthColumn by -12, +48 and +6, a net +42, and widens
                    // AmountWidthColumns by 4.
                    if (wideAmounts)
                    {
                        AdjustColumnWidth(excel, sheet, StringTable.DescriptionWidthColumn(), baseCurrency ? -12m : -24m);
                        AdjustColumnWidth(excel, sheet, StringTable.AmountWidthColumns(), 4m);
                    }
                    if (baseCurrency)
                    {
                        AdjustColumnWidth(excel, sheet, StringTable.DescriptionWidthColumn(), 48m);
                    }
                    if (!AppConfig.IsVerbose)
                    {
                        AdjustColumnWidth(excel, sheet, StringTable.DescriptionWidthColumn(), 6m);
                    }
                    if (!this._groupCursor.GetBoolean(StringTable.ShowDescriptionColumn()))
                    {
                        AdjustColumnWidth(excel, sheet, StringTable.DescriptionWidthColumn(), 12m);
                    }
                    // Deletions remove the foreign columns for base-currency groups, the branch
                    // column when not verbose, and DescriptionDeleteColumn when the group row's
                    // ShowDescriptionColumn is false.
                    if (baseCurrency)
                    {
                        DeleteColumns(excel, sheet, StringTable.ForeignColumns());
                    }
                    if (!AppConfig.IsVerbose)
                    {
                        DeleteColumns(excel, sheet, StringTable.BranchColumn());
                    }
                    if (!this._groupCursor.GetBoolean(StringTable.ShowDescriptionColumn()))
                    {
                        DeleteColumns(excel, sheet, StringTable.DescriptionDeleteColumn());
                    }
                    ((Excel._Workbook)textBook).Close(false);
                    // The text workbook is closed without saving, and its temporary file is
                    // deleted for each group.
                    File.Delete(tempPath);
                    sheet.Range[StringTable.CachedString877()].Select();
                    if (worker != null)
                    {
                        if (worker.CancellationPending)
                        {
                            session.Close2();
                            return false;
                        }
                        // Progress maps the group cursor's position onto the 30 to 90 band left
                        // after loading. For example, Position 5 of Count 10 reports 30 + 0.5 × 60
                        // = 60. On a pending cancellation, the Excel session is closed through
                        // Close2 and false is returned.
                        worker.ReportProgress(checked((int)Math.Round(30d + (double)this._groupCursor.Position() / (double)this._groupCursor.Count() * 60d)));
                    }
                }
                this._groupCursor.MoveNext();
            }
            // Every group sheet was copied from the template sheet, so the template is deleted
            // from each workbook only after all groups are written.
            for (int i = 0; i < workbookCount; i++)
            {
                ((Excel._Workbook)workbooks[i]).Activate();
                ((Excel._Worksheet)workbooks[i].Sheets[StringTable.TemplateSheetName()]).Select();
                ((Excel._Worksheet)excel.ActiveSheet).Delete();
            }
            // No group produced a sheet, so the session is closed and nothing is saved or opened.
            if (workbookCount == 0)
            {
                session.Close2();
            }
            else if (settings.Action() == ProgressDialog.TaskKind.None)
            {
                // Preview path: each workbook is saved and closed, Excel is closed, and each file
                // is then started through Process.Start.
                for (int i = 0; i < workbookCount; i++)
                {
                    ((Excel._Workbook)workbooks[i]).Activate();
                    workbooks[i].Save();
                    ((Excel._Workbook)workbooks[i]).Close();
                }
                session.Close2();
                for (int i = 0; i < workbookCount; i++)
                {
                    Process.Start(files[i]);
                }
            }
            else if (settings.Action() == ProgressDialog.TaskKind.Idle)
            {
                // Print path: each workbook is printed and closed, and its file is deleted, before
                // the Excel session is closed.
                for (int i = 0; i < workbookCount; i++)
                {
                    ((Excel._Workbook)workbooks[i]).Activate();
                    ((Excel._Workbook)workbooks[i]).PrintOut();
                    ((Excel._Workbook)workbooks[i]).Close();
                    File.Delete(files[i]);
                }
                session.Close2();
            }
            if (worker != null)
            {
                // Final progress value.
                worker.ReportProgress(100);
            }
            return true;
        }

        /// <summary>
        /// Changes an EPPlus column width: the column letter is turned into an index by
        /// ExcelCells.ColumnToIndex, and delta is added to the current width. For example, a width
        /// of 10 with a delta of 6 becomes 16.
        /// </summary>
        private static void ChangePackageColumnWidth(ExcelWorksheet sheet, string column, double delta)
        {
            int index = ExcelCells.ColumnToIndex(column);
            sheet.Column(index).Width = sheet.Column(index).Width + delta;
        }

        /// <summary>
        /// Moves 4 width units from the reference column to the given column, so the total width
        /// stays the same. For example, three wide columns take 12 units from the reference column.
        /// </summary>
        private static void ShiftPackageColumnWidth(ExcelWorksheet sheet, string column)
        {
            ChangePackageColumnWidth(sheet, StringTable.ReferenceColumnLetter(), -4d);
            ChangePackageColumnWidth(sheet, column, 4d);
        }

        /// <summary>
        /// Exact binary match against ten fixed account codes from the string table; the first
        /// match returns true.
        /// </summary>
        private static bool IsSpecialAccount(string account)
        {
            string[] specialAccounts = new string[]
            {
                StringTable.SpecialAccount1(),
                StringTable.SpecialAccount2(),
                StringTable.SpecialAccount3(),
                StringTable.SpecialAccount4(),
                StringTable.SpecialAccount5(),
                StringTable.SpecialAccount6(),
                StringTable.SpecialAccount7(),
                StringTable.SpecialAccount8(),
                StringTable.SpecialAccount9(),
                StringTable.SpecialAccount10()
            };
            foreach (string special in specialAccounts)
            {
                if (Operators.CompareString(account, special, false) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// EPPlus exporter used by Preview, Print and Test. For each group with an opening balance
        /// or detail rows, it copies one of two template sheets, chosen by whether the group is in
        /// the base currency, under the group's sheet name. It fills the header cells, the rows
        /// from row 10 with running balances, and a totals row. It then widens columns holding
        /// large figures, removes unused columns and sets the print area. All sheets go into one
        /// package made from a template resource, which is saved once and then opened or printed.
        /// </summary>
        public bool ExportExcelPackage(object config, ProgressDialog dialog = null, BackgroundWorker worker = null)
        {
            ReportSettings settings = (ReportSettings)config;
            string path = null;
            ExcelPackage package = null;
            ExcelWorkbook workbook = null;
            // TextInfo for TitleCaseCultureName, used only for the special-account title and sheet
            // name. ToTitleCase is applied to lowercased text because it leaves words that are
            // entirely upper case unchanged.
            TextInfo textInfo = new CultureInfo(StringTable.TitleCaseCultureName(), false).TextInfo;
            // Every return from here on calls _ledgerBuilder.SaveReport first, including the
            // cancellation and no-data cases.
            if (!this.BuildWorkbookDataSimple(config, dialog, worker))
            {
                this._ledgerBuilder.SaveReport();
                return false;
            }
            this._groupCursor.MoveFirst();
            while (!this._groupCursor.IsEof())
            {
                this._openingCursor.Seek(this.GroupKeys(settings));
                this._detailCursor.Seek(this.GroupKeys(settings));
                if (!this._openingCursor.IsEof() || !this._detailCursor.IsEof())
                {
                    // The template is written to disk and opened only for the first group that has
                    // something to print, so a report with no rows never creates the file.
                    if (path == null)
                    {
                        string language = settings.Language();
                        // Template resource by language: CachedString291 and CachedString290 each
                        // have their own resource, and any other language uses GetBytes40.
                        if (Operators.CompareString(language, StringTable.CachedString291(), false) == 0)
                        {
                            path = Utilities.SaveBytesToFile(AppResources.GetBytes41(), StringTable.LoadString609(), null);
                        }
                        else if (Operators.CompareString(language, StringTable.CachedString290(), false) == 0)
                        {
                            path = Utilities.SaveBytesToFile(AppResources.GetBytes42(), StringTable.LoadString609(), null);
                        }
                        else
                        {
                            path = Utilities.SaveBytesToFile(AppResources.GetBytes40(), StringTable.LoadString609(), null);
                        }
                        package = new ExcelPackage(new FileInfo(path));
                        workbook = package.Workbook;
                    }
                    string sheetName = this.GroupSheetName(settings);
                    // The base-currency test matches the interop exporter: the group's
                    // CachedString369 value compared with AppConfig.ReportFormat.
                    bool baseCurrency = Operators.CompareString(this._groupCursor.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) == 0;
                    // The template sheet is chosen by this test, and the same test later decides
                    // which columns are filled, totalled and widened, and where the print area
                    // ends.
                    if (baseCurrency)
                    {
                        workbook.Worksheets.Copy(StringTable.ForeignTemplateSheet(), sheetName);
                    }
                    else
                    {
                        workbook.Worksheets.Copy(StringTable.BaseTemplateSheet(), sheetName);
                    }
                    ExcelWorksheet sheet = workbook.Worksheets[sheetName];
                    // The right margin of each copied sheet is reduced by a fixed
                    // 0.196850393700787.
                    sheet.PrinterSettings.RightMargin = decimal.Subtract(sheet.PrinterSettings.RightMargin, 0.196850393700787m);
                    // Data rows start at row 10. row always points at the next free row, so after
                    // both loops it is the totals row.
                    int row = 10;
                    decimal debitForeign = default(decimal);
                    decimal creditForeign = default(decimal);
                    decimal balanceForeign = default(decimal);
                    decimal debitBase = default(decimal);
                    decimal creditBase = default(decimal);
                    decimal balanceBase = default(decimal);
                    // Each figure has its own wide flag here, so only the columns that exceed
                    // 1,000,000,000 are widened later. For example, a base balance of
                    // 1,200,000,000 sets only wideBalanceBase.
                    bool wideDebitForeign = false;
                    bool wideCreditForeign = false;
                    bool wideBalanceForeign = false;
                    bool wideDebitBase = false;
                    bool wideCreditBase = false;
                    bool wideBalanceBase = false;
                    int deletedColumns = 0;
                    sheet.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(settings.Language());
                    sheet.Cells[StringTable.TitleCell()].Value = this.ReportTitle(settings);
                    sheet.Cells[StringTable.AccountCodeCell()].Value = this._groupCursor.GetString(StringTable.CachedString849());
                    sheet.Cells[StringTable.AccountNameCell()].Value = Utilities.SelectTextOrFallback(this._groupCursor.GetString(StringTable.AccountNameColumn()), this._groupCursor.GetString(StringTable.AccountLocalNameColumn()), settings.Language());
                    // Base-currency groups get the base code in the three currency cells and leave
                    // the BaseCurrency cells untouched. Other groups get their own currency there
                    // and the base code in the BaseCurrency cells.
                    if (baseCurrency)
                    {
                        sheet.Cells[StringTable.CurrencyCell1()].Value = AppConfig.ReportFormat;
                        sheet.Cells[StringTable.CurrencyCell2()].Value = AppConfig.ReportFormat;
                        sheet.Cells[StringTable.CurrencyCell3()].Value = AppConfig.ReportFormat;
                    }
                    else
                    {
                        sheet.Cells[StringTable.CurrencyCell1()].Value = this._groupCursor.GetString(StringTable.CachedString369());
                        sheet.Cells[StringTable.CurrencyCell2()].Value = this._groupCursor.GetString(StringTable.CachedString369());
                        sheet.Cells[StringTable.CurrencyCell3()].Value = this._groupCursor.GetString(StringTable.CachedString369());
                        sheet.Cells[StringTable.BaseCurrencyCell1()].Value = AppConfig.ReportFormat;
                        sheet.Cells[StringTable.BaseCurrencyCell2()].Value = AppConfig.ReportFormat;
                        sheet.Cells[StringTable.BaseCurrencyCell3()].Value = AppConfig.ReportFormat;
                    }
                    // The opening row is dated one day before the start date and written as
                    // formatted text. The branch cell is filled only with verbose output in
                    // detailed mode, and the translated label goes in the reference column.
                    if (!this._openingCursor.IsEof())
                    {
                        sheet.Row(row).Height = 17.5;
                        sheet.Cells[StringTable.CachedString238() + row.ToString()].Value = DateHelper.FormatDateDefault(DateHelper.AddDays(settings.StartDate(), -1));
                        if (AppConfig.IsVerbose && settings.Mode() == ReportMode.Detailed)
                        {
                            sheet.Cells[StringTable.CachedString323() + row.ToString()].Value = this._openingCursor.GetString(StringTable.CachedString227());
                        }
                        sheet.Cells[StringTable.ReferenceColumnLetter() + row.ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TitleContext(), StringTable.OpeningBalanceKey(), settings.Language());
                        // In a base-currency sheet, the base opening goes to BalanceColumn.
                        // Otherwise the foreign opening goes there and the base opening goes to
                        // BaseBalanceColumn.
                        if (baseCurrency)
                        {
                            balanceBase += this._openingCursor.GetDecimal(StringTable.CachedString854());
                            sheet.Cells[StringTable.BalanceColumn() + row.ToString()].Value = balanceBase;
                            if (balanceBase > 1000000000m)
                            {
                                wideBalanceBase = true;
                            }
                        }
                        else
                        {
                            balanceForeign += this._openingCursor.GetDecimal(StringTable.ForeignAmountColumn());
                            sheet.Cells[StringTable.BalanceColumn() + row.ToString()].Value = balanceForeign;
                            if (balanceForeign > 1000000000m)
                            {
                                wideBalanceForeign = true;
                            }
                            balanceBase += this._openingCursor.GetDecimal(StringTable.CachedString854());
                            sheet.Cells[StringTable.BaseBalanceColumn() + row.ToString()].Value = balanceBase;
                            if (balanceBase > 1000000000m)
                            {
                                wideBalanceBase = true;
                            }
                        }
                        row = checked(row + 1);
                    }
                    // Same forward read as the interop exporter. Here the detail date is stored as
                    // the DateHelper.ParseDate result, while the opening row's date above is
                    // formatted text.
                    while (!this._detailCursor.IsEof() && this.IsSameGroup(settings))
                    {
                        string rowText = row.ToString();
                        sheet.Row(row).Height = 17.5;
                        sheet.Cells[StringTable.CachedString238() + rowText].Value = DateHelper.ParseDate(this._detailCursor.GetString(StringTable.CachedString856()));
                        sheet.Cells[StringTable.DocumentColumn() + rowText].Value = this._detailCursor.GetString(StringTable.CachedString847()).Trim() + StringTable.CachedString249() + this._detailCursor.GetString(StringTable.CachedString848()).Trim();
                        // The description goes in column CachedString306 and, in verbose mode, the
                        // branch in CachedString323. These are the two columns that may be deleted
                        // further down.
                        sheet.Cells[StringTable.CachedString306() + rowText].Value = this._detailCursor.GetString(StringTable.DescriptionColumn());
                        if (AppConfig.IsVerbose)
                        {
                            sheet.Cells[StringTable.CachedString323() + rowText].Value = this._detailCursor.GetString(StringTable.CachedString227());
                        }
                        sheet.Cells[StringTable.ReferenceColumnLetter() + rowText].Value = this._detailCursor.GetString(StringTable.ReferenceColumn());
                        decimal baseAmount = this._detailCursor.GetDecimal(StringTable.CachedString854());
                        // Base-currency sheets use the first debit, credit and balance columns for
                        // the base amount. Other sheets put the foreign amount there and the base
                        // amount in the CachedString307, BaseCreditColumn and BaseBalanceColumn
                        // columns. A zero amount leaves both its debit and credit cells empty but
                        // still repeats the balance.
                        if (baseCurrency)
                        {
                            if (baseAmount > 0m)
                            {
                                sheet.Cells[StringTable.DebitColumn() + rowText].Value = baseAmount;
                                debitBase += baseAmount;
                                if (debitBase > 1000000000m)
                                {
                                    wideDebitBase = true;
                                }
                            }
                            if (baseAmount < 0m)
                            {
                                sheet.Cells[StringTable.CreditColumn() + rowText].Value = -baseAmount;
                                creditBase -= baseAmount;
                                if (creditBase > 1000000000m)
                                {
                                    wideCreditBase = true;
                                }
                            }
                            balanceBase += baseAmount;
                            sheet.Cells[StringTable.BalanceColumn() + rowText].Value = balanceBase;
                            if (balanceBase > 1000000000m)
                            {
                                wideBalanceBase = true;
                            }
                        }
                        else
                        {
                            decimal amount = this._detailCursor.GetDecimal(StringTable.ForeignAmountColumn());
                            if (amount > 0m)
                            {
                                sheet.Cells[StringTable.DebitColumn() + rowText].Value = amount;
                                debitForeign += amount;
                                if (debitForeign > 1000000000m)
                                {
                                    wideDebitForeign = true;
                                }
                            }
                            if (amount < 0m)
                            {
                                sheet.Cells[StringTable.CreditColumn() + rowText].Value = -amount;
                                creditForeign -= amount;
                                if (creditForeign > 1000000000m)
                                {
                                    wideCreditForeign = true;
                                }
                            }
                            balanceForeign += amount;
                            sheet.Cells[StringTable.BalanceColumn() + rowText].Value = balanceForeign;
                            if (balanceForeign > 1000000000m)
                            {
                                wideBalanceForeign = true;
                            }
                            if (baseAmount > 0m)
                            {
                                sheet.Cells[StringTable.CachedString307() + rowText].Value = baseAmount;
                                debitBase += baseAmount;
                                if (debitBase > 1000000000m)
                                {
                                    wideDebitBase = true;
                                }
                            }
                            if (baseAmount < 0m)
                            {
                                sheet.Cells[StringTable.BaseCreditColumn() + rowText].Value = -baseAmount;
                                creditBase -= baseAmount;
                                if (creditBase > 1000000000m)
                                {
                                    wideCreditBase = true;
                                }
                            }
                            balanceBase += baseAmount;
                            sheet.Cells[StringTable.BaseBalanceColumn() + rowText].Value = balanceBase;
                            if (balanceBase > 1000000000m)
                            {
                                wideBalanceBase = true;
                            }
                        }
                        row = checked(row + 1);
                        this._detailCursor.MoveNext();
                    }
                    // lastRow is the last written data row. The border range runs from a fixed
                    // prefix, chosen by currency, to that row and gets two ApplyBorders passes,
                    // Thin then Hair, with different side flags. For example, an opening row and
                    // two details fill rows 10 to 12, so lastRow is 12 and the totals go on row
                    // 13.
                    string lastRow = checked(row - 1).ToString();
                    string borderPrefix = baseCurrency ? StringTable.ForeignBorderRangePrefix() : StringTable.BorderRangePrefix();
                    ExcelCells.ApplyBorders(sheet, borderPrefix + lastRow, ExcelBorderStyle.Thin, true, true, true, true, true, false);
                    ExcelCells.ApplyBorders(sheet, borderPrefix + lastRow, ExcelBorderStyle.Hair, false, false, false, false, false, true);
                    string totalRow = row.ToString();
                    // Base-currency sheets total the base amounts in the first debit and credit
                    // columns. Other sheets total the foreign amounts there and the base amounts
                    // in the base columns.
                    if (baseCurrency)
                    {
                        sheet.Cells[StringTable.DebitColumn() + totalRow].Value = debitBase;
                        sheet.Cells[StringTable.CreditColumn() + totalRow].Value = creditBase;
                    }
                    else
                    {
                        sheet.Cells[StringTable.DebitColumn() + totalRow].Value = debitForeign;
                        sheet.Cells[StringTable.CreditColumn() + totalRow].Value = creditForeign;
                        sheet.Cells[StringTable.CachedString307() + totalRow].Value = debitBase;
                        sheet.Cells[StringTable.BaseCreditColumn() + totalRow].Value = creditBase;
                    }
                    string foreignTotals = StringTable.DebitColumn() + totalRow + StringTable.ForeignTotalEnd() + totalRow;
                    ExcelCells.ApplyBorders(sheet, foreignTotals, ExcelBorderStyle.Thin, true, false, true, true, true, false);
                    ExcelCells.ApplyBorders(sheet, foreignTotals, ExcelBorderStyle.Double, false, true, false, false, false, false);
                    // The base totals range gets its own borders only on sheets that are not base
                    // currency, since base-currency sheets write no base columns.
                    if (!baseCurrency)
                    {
                        string baseTotals = StringTable.CachedString307() + totalRow + StringTable.BaseTotalEnd() + totalRow;
                        ExcelCells.ApplyBorders(sheet, baseTotals, ExcelBorderStyle.Thin, true, false, true, true, true, false);
                        ExcelCells.ApplyBorders(sheet, baseTotals, ExcelBorderStyle.Double, false, true, false, false, false, false);
                    }
                    // The totals row is 26.25 points high, bold and vertically centred.
                    sheet.Row(row).Height = 26.25;
                    sheet.Row(row).Style.Font.Bold = true;
                    sheet.Row(row).Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    // Each column flagged as wide takes 4 width units from the reference column.
                    // Base-currency sheets check three flags and other sheets check six.
                    if (baseCurrency)
                    {
                        if (wideDebitBase)
                        {
                            ShiftPackageColumnWidth(sheet, StringTable.DebitColumn());
                        }
                        if (wideCreditBase)
                        {
                            ShiftPackageColumnWidth(sheet, StringTable.CreditColumn());
                        }
                        if (wideBalanceBase)
                        {
                            ShiftPackageColumnWidth(sheet, StringTable.BalanceColumn());
                        }
                    }
                    else
                    {
                        if (wideDebitForeign)
                        {
                            ShiftPackageColumnWidth(sheet, StringTable.DebitColumn());
                        }
                        if (wideCreditForeign)
                        {
                            ShiftPackageColumnWidth(sheet, StringTable.CreditColumn());
                        }
                        if (wideBalanceForeign)
                        {
                            ShiftPackageColumnWidth(sheet, StringTable.BalanceColumn());
                        }
                        if (wideDebitBase)
                        {
                            ShiftPackageColumnWidth(sheet, StringTable.CachedString307());
                        }
                        if (wideCreditBase)
                        {
                            ShiftPackageColumnWidth(sheet, StringTable.BaseCreditColumn());
                        }
                        if (wideBalanceBase)
                        {
                            ShiftPackageColumnWidth(sheet, StringTable.BaseBalanceColumn());
                        }
                    }
                    // The reference column widens by 6 when not verbose and by 12 when the group
                    // hides its description. These changes run before the deletions, which shift
                    // the column letters.
                    if (!AppConfig.IsVerbose)
                    {
                        ChangePackageColumnWidth(sheet, StringTable.ReferenceColumnLetter(), 6d);
                    }
                    if (!this._groupCursor.GetBoolean(StringTable.ShowDescriptionColumn()))
                    {
                        ChangePackageColumnWidth(sheet, StringTable.ReferenceColumnLetter(), 12d);
                    }
                    // The branch column is deleted when not verbose, and the description column
                    // when ShowDescriptionColumn is false. deletedColumns counts them for the
                    // print area.
                    if (!AppConfig.IsVerbose)
                    {
                        sheet.DeleteColumn(ExcelCells.ColumnToIndex(StringTable.CachedString323()));
                        deletedColumns = checked(deletedColumns + 1);
                    }
                    if (!this._groupCursor.GetBoolean(StringTable.ShowDescriptionColumn()))
                    {
                        sheet.DeleteColumn(ExcelCells.ColumnToIndex(StringTable.CachedString306()));
                        deletedColumns = checked(deletedColumns + 1);
                    }
                    // The last printed column is 8 for base-currency sheets and 11 otherwise,
                    // minus the deletions. For example, a foreign-currency sheet with both columns
                    // deleted ends at column 9. ExcelCells.ToCellReference turns that into the
                    // letter reference appended to PrintAreaStart.
                    int lastColumn = baseCurrency ? checked(8 - deletedColumns) : checked(11 - deletedColumns);
                    sheet.PrinterSettings.PrintArea = sheet.Cells[StringTable.PrintAreaStart() + ExcelCells.ToCellReference(1, lastColumn, ExcelCells.ReferenceStyle.Letters)];
                    // The rows in RepeatRowsRange are repeated on every printed page.
                    sheet.PrinterSettings.RepeatRows = sheet.Cells[StringTable.RepeatRowsRange()];
                    if (worker != null)
                    {
                        if (worker.CancellationPending)
                        {
                            this._ledgerBuilder.SaveReport();
                            return false;
                        }
                        // Same 30 to 90 progress band as the interop exporter, reported after each
                        // written sheet.
                        worker.ReportProgress(checked((int)Math.Round(30d + (double)this._groupCursor.Position() / (double)this._groupCursor.Count() * 60d)));
                    }
                    // Applies only when AppConfig.IsFirstRun is set and the range is a single
                    // account code that is one of the special accounts. The title then becomes the
                    // title-cased account name plus the formatted end date, the description column
                    // is set to 45.77 wide, the sheet may be renamed after the account name, and
                    // printing switches to portrait.
                    if (AppConfig.IsFirstRun)
                    {
                        bool specialAccount = false;
                        if (Operators.CompareString(settings.StartAcctCode(), settings.EndAcctCode(), false) == 0)
                        {
                            specialAccount = IsSpecialAccount(settings.StartAcctCode());
                        }
                        if (specialAccount)
                        {
                            string accountName = textInfo.ToTitleCase(sheet.Cells[StringTable.AccountNameCell()].Value.ToString().Trim().ToLower());
                            sheet.Cells[StringTable.TitleCell()].Value = accountName + StringTable.PeriodTitleSeparator() + DateHelper.FormatDateDefault(settings.EndDate());
                            sheet.Column(ExcelCells.ColumnToIndex(StringTable.CachedString306())).Width = 45.77;
                            // The sheet is renamed after the account name, unless that name is
                            // already used by another sheet in the same workbook.
                            string specialSheetName = textInfo.ToTitleCase(sheet.Cells[StringTable.AccountNameCell()].Value.ToString().Trim().ToLower());
                            if (workbook.Worksheets[specialSheetName] == null)
                            {
                                sheet.Name = specialSheetName;
                            }
                            sheet.PrinterSettings.Orientation = eOrientation.Portrait;
                        }
                    }
                }
                this._groupCursor.MoveNext();
            }
            // No group produced a sheet, so nothing is saved and false is returned, as for a
            // cancellation.
            if (package == null)
            {
                this._ledgerBuilder.SaveReport();
                return false;
            }
            // Both template sheets are removed before saving, since each group sheet is a copy of
            // one of them.
            workbook.Worksheets.Delete(StringTable.ForeignTemplateSheet());
            workbook.Worksheets.Delete(StringTable.BaseTemplateSheet());
            package.Save();
            if (path != null)
            {
                // Preview and Test open the saved file through Process.Start and log the path.
                if (settings.Action() == ProgressDialog.TaskKind.None)
                {
                    Process.Start(path);
                    AppHelpers.LogEvent(path);
                }
                else if (settings.Action() == ProgressDialog.TaskKind.Idle)
                {
                    // Print reopens the saved file in an Excel interop session, prints it, closes
                    // it, deletes the file and closes the session.
                    ProgressDialog.ExcelSession session = new ProgressDialog.ExcelSession();
                    Excel.Application excel = session.ExcelApp;
                    Excel.Workbook printBook = excel.Workbooks.Open(path);
                    ((Excel._Workbook)printBook).Activate();
                    ((Excel._Workbook)printBook).PrintOut();
                    ((Excel._Workbook)printBook).Close();
                    File.Delete(path);
                    session.Close2();
                }
            }
            if (worker != null)
            {
                worker.ReportProgress(100);
            }
            this._ledgerBuilder.SaveReport();
            return true;
        }

        /// <summary>
        /// Returns the inputs to their defaults: blank account codes, date boxes refilled by their
        /// own FillMode, the first entry in the fiscal, confirmation, print-option and language
        /// lists, closing stock unchecked and the default printer. Focus goes back to the start
        /// code. Branch ticks are not touched. Setting SelectedIndex to 0 needs each list to hold
        /// at least one entry, so the lists must be filled before this runs.
        /// </summary>
        private void ResetInputs()
        {
            this.StartAcctCodeTextBox().Text = StringTable.GetText4();
            this.EndAcctCodeTextBox().Text = StringTable.GetText4();
            this.StartDateBox().ApplyFillMode();
            this.EndDateBox().ApplyFillMode();
            ((ComboBox)this.FromFiscalDateComboBox()).SelectedIndex = 0;
            ((ComboBox)this.ConfirmStatusComboBox()).SelectedIndex = 0;
            this.ClosingStockCheckBox().Checked = false;
            ((ComboBox)this.PrintOptionsComboBox()).SelectedIndex = 0;
            ((ComboBox)this.LanguageComboBox()).SelectedIndex = 0;
            AppHelpers.SelectDefaultPrinter(this.PrinterComboBox());
            this.StartAcctCodeTextBox().Focus();
        }

        /// <summary>
        /// Runs the permission check first. If it fails, the menus are reset, the selected tab is
        /// removed from the company desktop, and nothing else loads. Otherwise the handler enables
        /// the command flags, hides the Test button unless a debugger is attached, and presets the
        /// start date to the day after today. It then fills the fiscal-date list and, with
        /// branches, the branch checklist from one batched query, fills the other lists, and resets
        /// the inputs.
        /// </summary>
        private void LedgerReportForm_Load(object sender, EventArgs e)
        {
            SchemaNode fiscalQuery = new SchemaNode();
            SchemaNode branchQuery = new SchemaNode();
            SchemaNode[] queries = new SchemaNode[2];
            RowCursor branches = null;
            // The permission screen key is BranchScreenKey with branches and TemplateSheetName
            // without.
            string screenKey = this._showBranches ? StringTable.BranchScreenKey() : StringTable.TemplateSheetName();
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, screenKey, StringTable.ViewPermission(), this._tabPage.Title, true, true))
            {
                base.ResetMenus();
                MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                return;
            }
            this.EnableCommandFlags();
            if (!DataStore.DebuggerAttached)
            {
                this.TestButton().Visible = false;
            }
            // _today comes from AppHelpers.GetFormattedDate applied to the current time. Parsing
            // it back gives the DateTime that the start preset adds one day to.
            this._today = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
            DateTime today = DateHelper.ParseDate(this._today);
            this.StartDateBox().PresetText = DateHelper.FormatCompactDate(today.AddDays(1d));
            fiscalQuery.Reset();
            fiscalQuery.Title = StartupChecks.DataSource;
            fiscalQuery.Description = StartupChecks.SessionToken;
            fiscalQuery.Note = StringTable.FiscalTable();
            // Fiscal dates come from a single column of FiscalTable, ordered with
            // DescendingKeyword, so the newest date is listed first.
            fiscalQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalTable(), StringTable.FiscalDateColumn());
            string order = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalTable(), StringTable.FiscalDateColumn());
            order = order + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
            fiscalQuery.Mapping = order;
            fiscalQuery.Destination = StringTable.FiscalQueryName();
            if (this._showBranches)
            {
                branchQuery.Reset();
                branchQuery.Title = StartupChecks.DataSource;
                branchQuery.Description = StartupChecks.SessionToken;
                branchQuery.Note = StringTable.CachedString226();
                string columns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
                columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchNameColumn());
                columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchLocalNameColumn());
                columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchCodeColumn());
                branchQuery.Name = columns;
                branchQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchCodeColumn());
                branchQuery.Destination = StringTable.BranchQueryName();
            }
            // queries[1] stays null when branches are hidden. QueryTables receives the two-slot
            // array either way, and tables[1] is read only when branches are shown.
            queries[0] = fiscalQuery;
            if (this._showBranches)
            {
                queries[1] = branchQuery;
            }
            DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);
            RowCursor fiscalDates = new RowCursor(tables[0]);
            if (this._showBranches)
            {
                branches = new RowCursor(tables[1]);
                // Branches are indexed by their code column with GetText4 as the second argument,
                // matching the index calls in LoadCursors.
                branches.AddIndex(StringTable.BranchCodeColumn(), StringTable.GetText4());
            }
            string optionContext = Utilities.BuildObjectPath(this) + StringTable.OptionContext();
            this.FromFiscalDateComboBox().Items.Clear();
            this.FromFiscalDateComboBox().Items.Add(Translator.Translate(optionContext, StringTable.CurrentFiscalKey(), AppConfig.LastFileName));
            // Fiscal list layout: index 0 is the translated current-fiscal entry. Index 1 is a
            // CachedString249 separator, added only when fiscal dates exist, and each formatted
            // date follows. CollectSettings treats index 0 specially and converts the text of any
            // other entry.
            if (fiscalDates.Count() > 0)
            {
                this.FromFiscalDateComboBox().Items.Add(StringTable.CachedString249());
            }
            fiscalDates.MoveFirst();
            while (!fiscalDates.IsEof())
            {
                this.FromFiscalDateComboBox().Items.Add(DateHelper.FormatDateDefault(fiscalDates.GetString(StringTable.FiscalDateColumn())));
                fiscalDates.MoveNext();
            }
            this.PrintOptionsComboBox().Items.Add(Translator.Translate(optionContext, StringTable.SummaryOptionKey(), AppConfig.LastFileName));
            this.PrintOptionsComboBox().Items.Add(Translator.Translate(optionContext, StringTable.DetailedOptionKey(), AppConfig.LastFileName));
            AppHelpers.PopulateSortOptions(this.ConfirmStatusComboBox());
            AppHelpers.FillChoicesWithOption(this.LanguageComboBox(), true);
            AppHelpers.LoadPrinterList(this.PrinterComboBox());
            if (this._showBranches)
            {
                string allBranches = Translator.Translate(optionContext, StringTable.AllBranchesKey(), AppConfig.LastFileName);
                // The first checkbox stands for all branches and carries GetText4 as its value.
                // Each branch after it shows LoadString485, its code, BranchNameSeparator and its
                // trimmed name, and carries its CachedString227 and code values.
                this.BranchSelectorPanel().AddCheckBox(allBranches, StringTable.GetText4(), allBranches);
                branches.MoveFirst();
                while (!branches.IsEof())
                {
                    string text = StringTable.LoadString485() + branches.GetString(StringTable.BranchCodeColumn()) + StringTable.BranchNameSeparator() + branches.GetString(StringTable.BranchNameColumn()).Trim();
                    this.BranchSelectorPanel().AddCheckBox(text, branches.GetString(StringTable.CachedString227()), branches.GetString(StringTable.BranchCodeColumn()));
                    branches.MoveNext();
                }
            }
            // The checkbox takes the form's back colour at run time instead of the designer's
            // SystemColors.Control.
            this.ClosingStockCheckBox().BackColor = this.BackColor;
            this.ClosingStockCheckBox().Checked = true;
            this.ResetInputs();
        }

        /// <summary>
        /// Opens the account lookup modally in Exact mode. On Cancel, the text is kept, focus
        /// returns to the box and the selection is collapsed. On any other result, the chosen
        /// account replaces the text, and SendKeys sends CachedString245 only after focus is back
        /// on the box, so the keystroke reaches that box.
        /// </summary>
        private void LookupAccount(OverwriteTextBox textBox)
        {
            AccountLookupForm lookup = new AccountLookupForm(AccountLookupForm.LookupMode.Exact);
            if (lookup.ShowDialog() == DialogResult.Cancel)
            {
                lookup.Close();
                textBox.Focus();
                textBox.SelectionLength = 0;
            }
            else
            {
                textBox.Text = lookup.GetSelectedAccount();
                lookup.Close();
                textBox.Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Copies the controls into a new ReportSettings without validating them. At index 0 the
        /// fiscal from date is the start date passed through AppHelpers.GetFormattedDate; any other
        /// index reverses the date parts of that entry's text with DateHelper.ReverseDateParts.
        /// </summary>
        public ReportSettings CollectSettings()
        {
            ReportSettings settings = new ReportSettings();
            settings.SetStartAcctCode(this.StartAcctCodeTextBox().Text);
            settings.SetEndAcctCode(this.EndAcctCodeTextBox().Text);
            settings.SetStartDate(this.StartDateBox().IsoDate);
            settings.SetEndDate(this.EndDateBox().IsoDate);
            if (((ComboBox)this.FromFiscalDateComboBox()).SelectedIndex == 0)
            {
                settings.SetFiscalFromDate(AppHelpers.GetFormattedDate(this.StartDateBox().IsoDate));
            }
            else
            {
                settings.SetFiscalFromDate(DateHelper.ReverseDateParts(((ComboBox)this.FromFiscalDateComboBox()).Text));
            }
            // Confirmation indexes 0, 1 and 2 map to CachedString238, CachedString306 and
            // CachedString310, which AppendConfirmStatus reads as no filter, confirmed only and
            // not confirmed. An index outside these cases, such as -1, keeps the constructor
            // default.
            switch (((ComboBox)this.ConfirmStatusComboBox()).SelectedIndex)
            {
                case 0:
                    settings.SetConfirmStatus(StringTable.CachedString238());
                    break;
                case 1:
                    settings.SetConfirmStatus(StringTable.CachedString306());
                    break;
                case 2:
                    settings.SetConfirmStatus(StringTable.CachedString310());
                    break;
            }
            settings.SetClosingStock(this.ClosingStockCheckBox().Checked);
            // Print-option indexes 0 and 1 map to Summary and Detailed, the same order as the
            // entries added on load. Any other index keeps Summary.
            switch (((ComboBox)this.PrintOptionsComboBox()).SelectedIndex)
            {
                case 0:
                    settings.SetMode(ReportMode.Summary);
                    break;
                case 1:
                    settings.SetMode(ReportMode.Detailed);
                    break;
            }
            // The language code comes from AppHelpers.GetModeLabelFor with the selected index. The
            // exporters use it for translation, templates and queries.
            settings.SetLanguage(AppHelpers.GetModeLabelFor(((ComboBox)this.LanguageComboBox()).SelectedIndex, true));
            settings.SetPrinter(((ComboBox)this.PrinterComboBox()).Text);
            return settings;
        }

        /// <summary>
        /// Character 27 (Escape) opens the account lookup. Handled stops the key from reaching the
        /// text box.
        /// </summary>
        private void TextBox_EndAcctCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                this.LookupAccount(this.EndAcctCodeTextBox());
                e.Handled = true;
            }
        }

        private void TextBox_StartAcctCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                this.LookupAccount(this.StartAcctCodeTextBox());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Copies the start code into the end code only when the end code is blank after Trim, so a
        /// single-account range needs just one entry. A filled end code is never overwritten.
        /// </summary>
        private void TextBox_StartAcctCode_Validated(object sender, EventArgs e)
        {
            if (this.EndAcctCodeTextBox().Text.Trim().Length == 0)
            {
                this.EndAcctCodeTextBox().Text = this.StartAcctCodeTextBox().Text;
            }
        }

        /// <summary>
        /// Value holder passed as the object config to the loaders and exporters, which cast it
        /// back. The constructor gives every field a default except the action, which keeps the
        /// enum's default until RunReport or the Test button sets it.
        /// </summary>
        public class ReportSettings
        {
            private string _startAcctCode;

            private string _endAcctCode;

            private string _startDate;

            private string _endDate;

            private string _fiscalFromDate;

            private string _confirmStatus;

            private bool _closingStock;

            private ReportMode _mode;

            private string _language;

            private string _printer;

            /// <summary>
            /// Read by ExportExcelPackage and ExportExcel to choose between opening the file (None)
            /// and printing it (Idle). Any other value neither opens nor prints.
            /// </summary>
            private ProgressDialog.TaskKind _action;

            public ReportSettings()
            {
                this._startAcctCode = StringTable.GetText4();
                this._endAcctCode = StringTable.GetText4();
                this._startDate = StringTable.GetText4();
                this._endDate = StringTable.GetText4();
                this._fiscalFromDate = StringTable.GetText4();
                // The confirmation default CachedString238 is the same code CollectSettings sets
                // for index 0, which means no confirmation filter.
                this._confirmStatus = StringTable.CachedString238();
                this._closingStock = false;
                // Summary is the default, matching print-option index 0, so IsBranchDetail stays
                // false unless Detailed is chosen.
                this._mode = ReportMode.Summary;
                this._language = StringTable.CachedString320();
                this._printer = StringTable.GetText4();
            }

            public string StartAcctCode()
            {
                return this._startAcctCode;
            }

            public void SetStartAcctCode(string value)
            {
                this._startAcctCode = value;
            }

            public string EndAcctCode()
            {
                return this._endAcctCode;
            }

            public void SetEndAcctCode(string value)
            {
                this._endAcctCode = value;
            }

            public string StartDate()
            {
                return this._startDate;
            }

            public void SetStartDate(string value)
            {
                this._startDate = value;
            }

            public string EndDate()
            {
                return this._endDate;
            }

            public void SetEndDate(string value)
            {
                this._endDate = value;
            }

            public string FiscalFromDate()
            {
                return this._fiscalFromDate;
            }

            public void SetFiscalFromDate(string value)
            {
                this._fiscalFromDate = value;
            }

            public string ConfirmStatus()
            {
                return this._confirmStatus;
            }

            public void SetConfirmStatus(string value)
            {
                this._confirmStatus = value;
            }

            public bool ClosingStock()
            {
                return this._closingStock;
            }

            public void SetClosingStock(bool value)
            {
                this._closingStock = value;
            }

            public ReportMode Mode()
            {
                return this._mode;
            }

            public void SetMode(ReportMode value)
            {
                this._mode = value;
            }

            public string Language()
            {
                return this._language;
            }

            public void SetLanguage(string value)
            {
                this._language = value;
            }

            public string Printer()
            {
                return this._printer;
            }

            public void SetPrinter(string value)
            {
                this._printer = value;
            }

            public ProgressDialog.TaskKind Action()
            {
                return this._action;
            }

            public void SetAction(ProgressDialog.TaskKind value)
            {
                this._action = value;
            }
        }

        /// <summary>
        /// Values match the print-option list: index 0 is Summary and index 1 is Detailed. Detailed
        /// with branches shown makes the branch a group key.
        /// </summary>
        public enum ReportMode
        {
            Summary = 0,
            Detailed = 1
        }
    }
}
