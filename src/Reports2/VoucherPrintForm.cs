/*
 * Collects a voucher print request (voucher type and number range, date range, link type,
 * branches, language and printer) on a tab page and turns it into an Excel workbook that is either
 * printed or saved and opened. The constructor fixes one of two layouts: by voucher number, or by
 * branch with a link-type list and a branch check list. Print and Preview both go through
 * ExportJournalExcel, which builds a PrintRequest with CollectRequest and runs CreateExcelReport
 * under a modal ProgressDialog; the Test button calls CreateExcelReport directly.
 * CreateExcelReport first calls PrepareSheets, which queries the data store and leaves its results
 * in the voucherRows and accountRows cursors. The sheet loop then walks those cursors, giving each
 * group its own copy of a template sheet, filled voucher by voucher with detail lines, wrapped
 * remarks and debit and credit totals.
 */
namespace Reports2
{
    using App.Controls;
    using App;
    using Branches;
    using Localization;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using Excel = Microsoft.Office.Interop.Excel;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// One instance serves one host tab page and one FormMode for its whole life; it registers
    /// itself as that page's Session in the constructor.
    /// </summary>
    [DesignerGenerated]
    public class VoucherPrintForm : FileDropControl
    {
        /// <summary>
        /// Released only in Dispose; InitializeComponent never assigns it, so it stays null and
        /// Dispose skips the call.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Each control has a private backing field like this one plus an internal virtual property
        /// of the same name. InitializeComponent and the rest of the class go through the property,
        /// so setters that wire event handlers run on every assignment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("ResetButton")]
        private ScalingButton resetButton;
        [AccessedThroughProperty("PrintButton"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScalingButton printButton;
        [AccessedThroughProperty("LanguageComboBox"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StyledComboBox languageComboBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("LanguageLabel")]
        private ScaledLabel languageLabel;
        [AccessedThroughProperty("EndVoucherDateBox"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTextBox endVoucherDateBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("EndVoucherDateLabel")]
        private ScaledLabel endVoucherDateLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("StartVoucherDateBox")]
        private DateTextBox startVoucherDateBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("StartVoucherDateLabel")]
        private ScaledLabel startVoucherDateLabel;
        [AccessedThroughProperty("EndVoucherNoBox"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OverwriteTextBox endVoucherNoBox;
        [AccessedThroughProperty("EndVoucherNoLabel"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScaledLabel endVoucherNoLabel;
        [AccessedThroughProperty("StartVoucherNoBox"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OverwriteTextBox startVoucherNoBox;
        [AccessedThroughProperty("StartVoucherNoLabel"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScaledLabel startVoucherNoLabel;
        [AccessedThroughProperty("PrinterComboBox"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StyledComboBox printerComboBox;
        [AccessedThroughProperty("PrinterLabel"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScaledLabel printerLabel;
        [AccessedThroughProperty("TestButton"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScalingButton testButton;
        [AccessedThroughProperty("PreviewButton"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScalingButton previewButton;
        [AccessedThroughProperty("AutoCloseCheckBox"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScalingCheckBox autoCloseCheckBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("VoucherTypeBox")]
        private OverwriteTextBox voucherTypeBox;
        [AccessedThroughProperty("VoucherTypeLabel"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScaledLabel voucherTypeLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("FirstLinkTypeComboBox")]
        private StyledComboBox firstLinkTypeComboBox;
        [AccessedThroughProperty("FirstLinkTypeLabel"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScaledLabel firstLinkTypeLabel;
        [AccessedThroughProperty("BranchListPanel"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BranchCheckListForm branchListPanel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("BranchListLabel")]
        private ScaledLabel branchListLabel;
        /// <summary>
        /// Host page: its Title heads the progress dialog and the permission dialog, and its slot
        /// flags drive OnSettingsApplied. The constructor sets it and needs it non-null.
        /// </summary>
        private CustomTabPage tabPage;
        /// <summary>
        /// Chosen once in the constructor; it decides the layout, which joins and filters
        /// PrepareSheets adds, how ResetForm fills the dates, and whether the branch check is made.
        /// </summary>
        private FormMode formMode;
        /// <summary>
        /// Detail rows produced by PrepareSheets and consumed by CreateExcelReport in the same
        /// call; it is replaced on every report, so PrepareSheets must run before any row is read.
        /// </summary>
        private RowCursor voucherRows;
        /// <summary>
        /// Account rows, indexed on the account column; filled only when AppConfig.IsVerbose is
        /// set, and only read under the same condition.
        /// </summary>
        private RowCursor accountRows;

        /// <summary>
        /// Releases components when disposing is true, then hands over to the base class even if
        /// that release throws, because the base call sits in the finally block.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Creates every control, sets its look, position, size and tab index, and adds all of them
        /// to Controls between SuspendLayout and ResumeLayout so layout runs once. The coordinates
        /// form the branch-mode grid: labels at x 11 and inputs at x 175, rows at y 22, 62, 98,
        /// 124, 160, 186, 222, 252 and 290, the branch list at x 675, and the button row at y 591
        /// with Reset, Preview, Print and Test at x 11, 125, 239 and 353. The constructor then
        /// shifts rows per mode.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.ResetButton = new ScalingButton();
            this.PrintButton = new ScalingButton();
            this.LanguageComboBox = new StyledComboBox();
            this.LanguageLabel = new ScaledLabel();
            this.EndVoucherDateBox = new DateTextBox();
            this.EndVoucherDateLabel = new ScaledLabel();
            this.StartVoucherDateBox = new DateTextBox();
            this.StartVoucherDateLabel = new ScaledLabel();
            this.EndVoucherNoBox = new OverwriteTextBox();
            this.EndVoucherNoLabel = new ScaledLabel();
            this.StartVoucherNoBox = new OverwriteTextBox();
            this.StartVoucherNoLabel = new ScaledLabel();
            this.PrinterComboBox = new StyledComboBox();
            this.PrinterLabel = new ScaledLabel();
            this.TestButton = new ScalingButton();
            this.PreviewButton = new ScalingButton();
            this.AutoCloseCheckBox = new ScalingCheckBox();
            this.VoucherTypeBox = new OverwriteTextBox();
            this.VoucherTypeLabel = new ScaledLabel();
            this.FirstLinkTypeComboBox = new StyledComboBox();
            this.FirstLinkTypeLabel = new ScaledLabel();
            this.BranchListPanel = new BranchCheckListForm();
            this.BranchListLabel = new ScaledLabel();
            this.SuspendLayout();
            this.ResetButton.Armed = true;
            this.ResetButton.ScalingEnabled = true;
            this.ResetButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.ResetButton.Location = new Point(11, 591);
            this.ResetButton.Margin = new Padding(2, 28, 2, 2);
            this.ResetButton.Name = StringTable.ResetButtonName();
            this.ResetButton.LeftOffset = 0;
            this.ResetButton.WidthOffset = 0;
            this.ResetButton.Size = new Size(110, 24);
            this.ResetButton.TabIndex = 190;
            this.ResetButton.TabStop = false;
            this.ResetButton.Text = StringTable.ResetButtonText();
            this.ResetButton.ToolTipText = StringTable.GetText4();
            this.ResetButton.UseVisualStyleBackColor = true;
            this.PrintButton.Armed = true;
            this.PrintButton.ScalingEnabled = true;
            this.PrintButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.PrintButton.Location = new Point(239, 591);
            this.PrintButton.Margin = new Padding(2, 28, 2, 2);
            this.PrintButton.Name = StringTable.PrintButtonName();
            this.PrintButton.LeftOffset = 0;
            this.PrintButton.WidthOffset = 0;
            this.PrintButton.Size = new Size(110, 24);
            this.PrintButton.TabIndex = 189;
            this.PrintButton.TabStop = false;
            this.PrintButton.Text = StringTable.PrintButtonText();
            this.PrintButton.ToolTipText = StringTable.GetText4();
            this.PrintButton.UseVisualStyleBackColor = true;
            this.LanguageComboBox.SetEnabled(true);
            this.LanguageComboBox.BackColor = SystemColors.Window;
            this.LanguageComboBox.SetNormalBackColor(SystemColors.Window);
            this.LanguageComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.LanguageComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            this.LanguageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.LanguageComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LanguageComboBox.ForeColor = SystemColors.WindowText;
            this.LanguageComboBox.SetNormalForeColor(SystemColors.WindowText);
            this.LanguageComboBox.SetDisabledForeColor(SystemColors.WindowText);
            this.LanguageComboBox.FormattingEnabled = true;
            this.LanguageComboBox.SetOwnerDrawEnabled(false);
            this.LanguageComboBox.Location = new Point(175, 222);
            this.LanguageComboBox.Margin = new Padding(2);
            this.LanguageComboBox.Name = StringTable.LanguageComboBoxName();
            this.LanguageComboBox.SetLeftOffset(0);
            this.LanguageComboBox.SetWidthOffset(0);
            this.LanguageComboBox.Size = new Size(146, 26);
            this.LanguageComboBox.TabIndex = 208;
            this.LanguageComboBox.SetStoredText(StringTable.GetText4());
            this.LanguageLabel.SetAppendTitleSuffix(true);
            this.LanguageLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LanguageLabel.Location = new Point(11, 225);
            this.LanguageLabel.Margin = new Padding(2);
            this.LanguageLabel.Name = StringTable.LanguageLabelName();
            this.LanguageLabel.SetLeftOffset(0);
            this.LanguageLabel.SetWidthOffset(0);
            this.LanguageLabel.Size = new Size(160, 22);
            this.LanguageLabel.TabIndex = 207;
            this.LanguageLabel.Text = StringTable.LanguageLabelText();
            this.LanguageLabel.SetHintText(StringTable.GetText4());
            this.EndVoucherDateBox.UseDateMask = false;
            this.EndVoucherDateBox.ControlEnabled = true;
            this.EndVoucherDateBox.BackColor = SystemColors.Window;
            this.EndVoucherDateBox.EnabledBackColor = SystemColors.Window;
            this.EndVoucherDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
            this.EndVoucherDateBox.FillMode = DateTextBox.DatePreset.LastDayOfMonth;
            this.EndVoucherDateBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.EndVoucherDateBox.ForeColor = SystemColors.WindowText;
            this.EndVoucherDateBox.EnabledForeColor = SystemColors.WindowText;
            this.EndVoucherDateBox.DisabledForeColor = SystemColors.WindowText;
            this.EndVoucherDateBox.DateValue = new DateTime(0L);
            this.EndVoucherDateBox.SelectOnEnter = false;
            this.EndVoucherDateBox.Location = new Point(175, 186);
            this.EndVoucherDateBox.Margin = new Padding(2);
            this.EndVoucherDateBox.MaxLength = 10;
            this.EndVoucherDateBox.Name = StringTable.EndDateBoxName();
            this.EndVoucherDateBox.CompactDate = StringTable.GetText4();
            this.EndVoucherDateBox.LeftInset = 0;
            this.EndVoucherDateBox.WidthInset = 0;
            this.EndVoucherDateBox.Size = new Size(100, 22);
            this.EndVoucherDateBox.TabIndex = 200;
            this.EndVoucherDateBox.Text = StringTable.CachedString260();
            this.EndVoucherDateBox.PlaceholderText = StringTable.GetText4();
            this.EndVoucherDateBox.WordWrap = false;
            this.EndVoucherDateLabel.SetAppendTitleSuffix(true);
            this.EndVoucherDateLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.EndVoucherDateLabel.Location = new Point(11, 189);
            this.EndVoucherDateLabel.Margin = new Padding(2);
            this.EndVoucherDateLabel.Name = StringTable.EndDateLabelName();
            this.EndVoucherDateLabel.SetLeftOffset(0);
            this.EndVoucherDateLabel.SetWidthOffset(0);
            this.EndVoucherDateLabel.Size = new Size(157, 22);
            this.EndVoucherDateLabel.TabIndex = 199;
            this.EndVoucherDateLabel.Text = StringTable.EndDateLabelText();
            this.EndVoucherDateLabel.SetHintText(StringTable.GetText4());
            this.StartVoucherDateBox.UseDateMask = false;
            this.StartVoucherDateBox.ControlEnabled = true;
            this.StartVoucherDateBox.BackColor = SystemColors.Window;
            this.StartVoucherDateBox.EnabledBackColor = SystemColors.Window;
            this.StartVoucherDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
            this.StartVoucherDateBox.FillMode = DateTextBox.DatePreset.PreviousLastDayOfMonth;
            this.StartVoucherDateBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.StartVoucherDateBox.ForeColor = SystemColors.WindowText;
            this.StartVoucherDateBox.EnabledForeColor = SystemColors.WindowText;
            this.StartVoucherDateBox.DisabledForeColor = SystemColors.WindowText;
            this.StartVoucherDateBox.DateValue = new DateTime(0L);
            this.StartVoucherDateBox.SelectOnEnter = false;
            this.StartVoucherDateBox.Location = new Point(175, 160);
            this.StartVoucherDateBox.Margin = new Padding(2);
            this.StartVoucherDateBox.MaxLength = 10;
            this.StartVoucherDateBox.Name = StringTable.StartDateBoxName();
            this.StartVoucherDateBox.CompactDate = StringTable.GetText4();
            this.StartVoucherDateBox.LeftInset = 0;
            this.StartVoucherDateBox.WidthInset = 0;
            this.StartVoucherDateBox.Size = new Size(100, 22);
            this.StartVoucherDateBox.TabIndex = 198;
            this.StartVoucherDateBox.Text = StringTable.CachedString260();
            this.StartVoucherDateBox.PlaceholderText = StringTable.GetText4();
            this.StartVoucherDateBox.WordWrap = false;
            this.StartVoucherDateLabel.SetAppendTitleSuffix(true);
            this.StartVoucherDateLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.StartVoucherDateLabel.Location = new Point(11, 163);
            this.StartVoucherDateLabel.Margin = new Padding(2);
            this.StartVoucherDateLabel.Name = StringTable.StartDateLabelName();
            this.StartVoucherDateLabel.SetLeftOffset(0);
            this.StartVoucherDateLabel.SetWidthOffset(0);
            this.StartVoucherDateLabel.Size = new Size(157, 22);
            this.StartVoucherDateLabel.TabIndex = 197;
            this.StartVoucherDateLabel.Text = StringTable.StartDateLabelText();
            this.StartVoucherDateLabel.SetHintText(StringTable.GetText4());
            this.EndVoucherNoBox.SetEditable(true);
            this.EndVoucherNoBox.BackColor = SystemColors.Window;
            this.EndVoucherNoBox.SetDefaultBackColor(SystemColors.Window);
            this.EndVoucherNoBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            this.EndVoucherNoBox.CharacterCasing = CharacterCasing.Upper;
            this.EndVoucherNoBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.EndVoucherNoBox.ForeColor = SystemColors.WindowText;
            this.EndVoucherNoBox.SetDefaultForeColor(SystemColors.WindowText);
            this.EndVoucherNoBox.SetReadOnlyForeColor(SystemColors.WindowText);
            this.EndVoucherNoBox.SetChangedSinceEnter(false);
            this.EndVoucherNoBox.Location = new Point(175, 124);
            this.EndVoucherNoBox.Margin = new Padding(2);
            this.EndVoucherNoBox.MaxLength = 12;
            this.EndVoucherNoBox.Name = StringTable.EndVoucherNoBoxName();
            this.EndVoucherNoBox.SetLastSelectionStart(0);
            this.EndVoucherNoBox.SetLastSelectionLength(0);
            this.EndVoucherNoBox.Size = new Size(120, 22);
            this.EndVoucherNoBox.TabIndex = 195;
            this.EndVoucherNoBox.SetStoredTag(StringTable.GetText4());
            this.EndVoucherNoBox.WordWrap = false;
            this.EndVoucherNoLabel.SetAppendTitleSuffix(true);
            this.EndVoucherNoLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.EndVoucherNoLabel.Location = new Point(11, 127);
            this.EndVoucherNoLabel.Margin = new Padding(2);
            this.EndVoucherNoLabel.Name = StringTable.EndVoucherNoLabelName();
            this.EndVoucherNoLabel.SetLeftOffset(0);
            this.EndVoucherNoLabel.SetWidthOffset(0);
            this.EndVoucherNoLabel.Size = new Size(160, 22);
            this.EndVoucherNoLabel.TabIndex = 194;
            this.EndVoucherNoLabel.Text = StringTable.EndVoucherNoLabelText();
            this.EndVoucherNoLabel.SetHintText(StringTable.GetText4());
            this.StartVoucherNoBox.SetEditable(true);
            this.StartVoucherNoBox.BackColor = SystemColors.Window;
            this.StartVoucherNoBox.SetDefaultBackColor(SystemColors.Window);
            this.StartVoucherNoBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            this.StartVoucherNoBox.CharacterCasing = CharacterCasing.Upper;
            this.StartVoucherNoBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.StartVoucherNoBox.ForeColor = SystemColors.WindowText;
            this.StartVoucherNoBox.SetDefaultForeColor(SystemColors.WindowText);
            this.StartVoucherNoBox.SetReadOnlyForeColor(SystemColors.WindowText);
            this.StartVoucherNoBox.SetChangedSinceEnter(false);
            this.StartVoucherNoBox.Location = new Point(175, 98);
            this.StartVoucherNoBox.Margin = new Padding(2);
            this.StartVoucherNoBox.MaxLength = 12;
            this.StartVoucherNoBox.Name = StringTable.StartVoucherNoBoxName();
            this.StartVoucherNoBox.SetLastSelectionStart(0);
            this.StartVoucherNoBox.SetLastSelectionLength(0);
            this.StartVoucherNoBox.Size = new Size(120, 22);
            this.StartVoucherNoBox.TabIndex = 192;
            this.StartVoucherNoBox.SetStoredTag(StringTable.GetText4());
            this.StartVoucherNoBox.WordWrap = false;
            this.StartVoucherNoLabel.SetAppendTitleSuffix(true);
            this.StartVoucherNoLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.StartVoucherNoLabel.Location = new Point(11, 101);
            this.StartVoucherNoLabel.Margin = new Padding(2);
            this.StartVoucherNoLabel.Name = StringTable.StartVoucherNoLabelName();
            this.StartVoucherNoLabel.SetLeftOffset(0);
            this.StartVoucherNoLabel.SetWidthOffset(0);
            this.StartVoucherNoLabel.Size = new Size(160, 22);
            this.StartVoucherNoLabel.TabIndex = 191;
            this.StartVoucherNoLabel.Text = StringTable.StartVoucherNoLabelText();
            this.StartVoucherNoLabel.SetHintText(StringTable.GetText4());
            this.PrinterComboBox.SetEnabled(true);
            this.PrinterComboBox.BackColor = SystemColors.Window;
            this.PrinterComboBox.SetNormalBackColor(SystemColors.Window);
            this.PrinterComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.PrinterComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            this.PrinterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PrinterComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.PrinterComboBox.ForeColor = SystemColors.WindowText;
            this.PrinterComboBox.SetNormalForeColor(SystemColors.WindowText);
            this.PrinterComboBox.SetDisabledForeColor(SystemColors.WindowText);
            this.PrinterComboBox.FormattingEnabled = true;
            this.PrinterComboBox.SetOwnerDrawEnabled(false);
            this.PrinterComboBox.Location = new Point(175, 252);
            this.PrinterComboBox.Margin = new Padding(2);
            this.PrinterComboBox.Name = StringTable.PrinterComboBoxName();
            this.PrinterComboBox.SetLeftOffset(0);
            this.PrinterComboBox.SetWidthOffset(0);
            this.PrinterComboBox.Size = new Size(288, 26);
            this.PrinterComboBox.Sorted = true;
            this.PrinterComboBox.TabIndex = 210;
            this.PrinterComboBox.SetStoredText(StringTable.GetText4());
            this.PrinterLabel.SetAppendTitleSuffix(true);
            this.PrinterLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.PrinterLabel.Location = new Point(11, 255);
            this.PrinterLabel.Margin = new Padding(2);
            this.PrinterLabel.Name = StringTable.PrinterLabelName();
            this.PrinterLabel.SetLeftOffset(0);
            this.PrinterLabel.SetWidthOffset(0);
            this.PrinterLabel.Size = new Size(160, 22);
            this.PrinterLabel.TabIndex = 209;
            this.PrinterLabel.Text = StringTable.PrinterLabelText();
            this.PrinterLabel.SetHintText(StringTable.GetText4());
            this.TestButton.Armed = true;
            this.TestButton.ScalingEnabled = true;
            this.TestButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.TestButton.Location = new Point(353, 591);
            this.TestButton.Margin = new Padding(2, 28, 2, 2);
            this.TestButton.Name = StringTable.TestButtonName();
            this.TestButton.LeftOffset = 0;
            this.TestButton.WidthOffset = 0;
            this.TestButton.Size = new Size(110, 24);
            this.TestButton.TabIndex = 217;
            this.TestButton.TabStop = false;
            this.TestButton.Text = StringTable.TestButtonText();
            this.TestButton.ToolTipText = StringTable.GetText4();
            this.TestButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Armed = true;
            this.PreviewButton.ScalingEnabled = true;
            this.PreviewButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.PreviewButton.Location = new Point(125, 591);
            this.PreviewButton.Margin = new Padding(2, 28, 2, 2);
            this.PreviewButton.Name = StringTable.PreviewButtonName();
            this.PreviewButton.LeftOffset = 0;
            this.PreviewButton.WidthOffset = 0;
            this.PreviewButton.Size = new Size(110, 24);
            this.PreviewButton.TabIndex = 218;
            this.PreviewButton.TabStop = false;
            this.PreviewButton.Text = StringTable.PreviewButtonText();
            this.PreviewButton.ToolTipText = StringTable.GetText4();
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.AutoCloseCheckBox.SetEnabled(true);
            this.AutoCloseCheckBox.SetScaleTextEnabled(true);
            this.AutoCloseCheckBox.BackColor = SystemColors.Control;
            this.AutoCloseCheckBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.AutoCloseCheckBox.Location = new Point(175, 290);
            this.AutoCloseCheckBox.Margin = new Padding(2);
            this.AutoCloseCheckBox.Name = StringTable.AutoCloseCheckBoxName();
            this.AutoCloseCheckBox.SetUseAltHandlers(false);
            this.AutoCloseCheckBox.SetParentOffset(0);
            this.AutoCloseCheckBox.SetWidthOffset(0);
            this.AutoCloseCheckBox.Size = new Size(451, 22);
            this.AutoCloseCheckBox.TabIndex = 220;
            this.AutoCloseCheckBox.Text = StringTable.AutoCloseCheckBoxText();
            this.AutoCloseCheckBox.SetStoredText(StringTable.GetText4());
            this.AutoCloseCheckBox.UseVisualStyleBackColor = false;
            this.VoucherTypeBox.SetEditable(true);
            this.VoucherTypeBox.BackColor = SystemColors.Window;
            this.VoucherTypeBox.SetDefaultBackColor(SystemColors.Window);
            this.VoucherTypeBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            this.VoucherTypeBox.CharacterCasing = CharacterCasing.Upper;
            this.VoucherTypeBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.VoucherTypeBox.ForeColor = SystemColors.WindowText;
            this.VoucherTypeBox.SetDefaultForeColor(SystemColors.WindowText);
            this.VoucherTypeBox.SetReadOnlyForeColor(SystemColors.WindowText);
            this.VoucherTypeBox.SetChangedSinceEnter(false);
            this.VoucherTypeBox.Location = new Point(175, 62);
            this.VoucherTypeBox.Margin = new Padding(2);
            this.VoucherTypeBox.MaxLength = 4;
            this.VoucherTypeBox.Name = StringTable.VoucherTypeBoxName();
            this.VoucherTypeBox.SetLastSelectionStart(0);
            this.VoucherTypeBox.SetLastSelectionLength(0);
            this.VoucherTypeBox.Size = new Size(60, 22);
            this.VoucherTypeBox.TabIndex = 221;
            this.VoucherTypeBox.SetStoredTag(StringTable.GetText4());
            this.VoucherTypeBox.WordWrap = false;
            this.VoucherTypeLabel.SetAppendTitleSuffix(true);
            this.VoucherTypeLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.VoucherTypeLabel.Location = new Point(11, 65);
            this.VoucherTypeLabel.Margin = new Padding(2);
            this.VoucherTypeLabel.Name = StringTable.VoucherTypeLabelName();
            this.VoucherTypeLabel.SetLeftOffset(0);
            this.VoucherTypeLabel.SetWidthOffset(0);
            this.VoucherTypeLabel.Size = new Size(160, 22);
            this.VoucherTypeLabel.TabIndex = 225;
            this.VoucherTypeLabel.Text = StringTable.VoucherTypeLabelText();
            this.VoucherTypeLabel.SetHintText(StringTable.GetText4());
            this.FirstLinkTypeComboBox.SetEnabled(true);
            this.FirstLinkTypeComboBox.BackColor = SystemColors.Window;
            this.FirstLinkTypeComboBox.SetNormalBackColor(SystemColors.Window);
            this.FirstLinkTypeComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.FirstLinkTypeComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            this.FirstLinkTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FirstLinkTypeComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FirstLinkTypeComboBox.ForeColor = SystemColors.WindowText;
            this.FirstLinkTypeComboBox.SetNormalForeColor(SystemColors.WindowText);
            this.FirstLinkTypeComboBox.SetDisabledForeColor(SystemColors.WindowText);
            this.FirstLinkTypeComboBox.FormattingEnabled = true;
            this.FirstLinkTypeComboBox.SetOwnerDrawEnabled(false);
            this.FirstLinkTypeComboBox.Location = new Point(175, 22);
            this.FirstLinkTypeComboBox.Margin = new Padding(2);
            this.FirstLinkTypeComboBox.Name = StringTable.FirstLinkTypeComboBoxName();
            this.FirstLinkTypeComboBox.SetLeftOffset(0);
            this.FirstLinkTypeComboBox.SetWidthOffset(0);
            this.FirstLinkTypeComboBox.Size = new Size(146, 26);
            this.FirstLinkTypeComboBox.TabIndex = 227;
            this.FirstLinkTypeComboBox.SetStoredText(StringTable.GetText4());
            this.FirstLinkTypeLabel.SetAppendTitleSuffix(true);
            this.FirstLinkTypeLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FirstLinkTypeLabel.Location = new Point(11, 25);
            this.FirstLinkTypeLabel.Margin = new Padding(2);
            this.FirstLinkTypeLabel.Name = StringTable.FirstLinkTypeLabelName();
            this.FirstLinkTypeLabel.SetLeftOffset(0);
            this.FirstLinkTypeLabel.SetWidthOffset(0);
            this.FirstLinkTypeLabel.Size = new Size(160, 22);
            this.FirstLinkTypeLabel.TabIndex = 226;
            this.FirstLinkTypeLabel.Text = StringTable.FirstLinkTypeLabelText();
            this.FirstLinkTypeLabel.SetHintText(StringTable.GetText4());
            ((ThemedPanel)this.BranchListPanel).WriteEnabledState(true);
            this.BranchListPanel.AutoScroll = true;
            this.BranchListPanel.BackColor = SystemColors.Window;
            ((ThemedPanel)this.BranchListPanel).WriteEnabledBackColor(SystemColors.Window);
            this.BranchListPanel.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.BranchListPanel.BorderStyle = BorderStyle.Fixed3D;
            this.BranchListPanel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.BranchListPanel.Location = new Point(675, 51);
            this.BranchListPanel.Margin = new Padding(2);
            this.BranchListPanel.Name = StringTable.BranchListPanelName();
            this.BranchListPanel.WriteStoredMarginY(100);
            this.BranchListPanel.WriteStoredMarginZ(100);
            this.BranchListPanel.Size = new Size(535, 535);
            this.BranchListPanel.TabIndex = 269;
            this.BranchListLabel.SetAppendTitleSuffix(true);
            this.BranchListLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.BranchListLabel.Location = new Point(675, 25);
            this.BranchListLabel.Margin = new Padding(2);
            this.BranchListLabel.Name = StringTable.BranchListLabelName();
            this.BranchListLabel.SetLeftOffset(100);
            this.BranchListLabel.SetWidthOffset(0);
            this.BranchListLabel.Size = new Size(220, 22);
            this.BranchListLabel.TabIndex = 270;
            this.BranchListLabel.Text = StringTable.BranchListLabelText();
            this.BranchListLabel.SetHintText(StringTable.GetText4());
            base.WriteTextAppendEnabled(false);
            this.Controls.Add(this.BranchListPanel);
            this.Controls.Add(this.BranchListLabel);
            this.Controls.Add(this.FirstLinkTypeComboBox);
            this.Controls.Add(this.FirstLinkTypeLabel);
            this.Controls.Add(this.VoucherTypeLabel);
            this.Controls.Add(this.VoucherTypeBox);
            this.Controls.Add(this.AutoCloseCheckBox);
            this.Controls.Add(this.PreviewButton);
            this.Controls.Add(this.PrinterComboBox);
            this.Controls.Add(this.PrinterLabel);
            this.Controls.Add(this.LanguageComboBox);
            this.Controls.Add(this.LanguageLabel);
            this.Controls.Add(this.EndVoucherDateBox);
            this.Controls.Add(this.EndVoucherDateLabel);
            this.Controls.Add(this.StartVoucherDateBox);
            this.Controls.Add(this.StartVoucherDateLabel);
            this.Controls.Add(this.EndVoucherNoBox);
            this.Controls.Add(this.EndVoucherNoLabel);
            this.Controls.Add(this.StartVoucherNoBox);
            this.Controls.Add(this.StartVoucherNoLabel);
            this.Controls.Add(this.ResetButton);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.TestButton);
            this.Name = StringTable.VoucherPrintFormName();
            this.Padding = new Padding(9);
            base.WriteStoredOffsetY(200);
            this.Size = new Size(1232, 626);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The setter detaches Button_Reset_Click from the old button and attaches it to the new
        /// one. A freshly built EventHandler for the same method and target compares equal to the
        /// one added before, so -= really removes it. Synchronized makes the swap lock on the form
        /// instance.
        /// </summary>
        internal virtual ScalingButton ResetButton
        {
            get { return this.resetButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.Button_Reset_Click);
                if (this.resetButton != null)
                {
                    this.resetButton.Click -= handler;
                }
                this.resetButton = value;
                if (this.resetButton != null)
                {
                    this.resetButton.Click += handler;
                }
            }
        }

        /// <summary>
        /// Rewired the same way as ResetButton; clicks go to Button_Print_Click, which exports with
        /// TaskKind.Idle.
        /// </summary>
        internal virtual ScalingButton PrintButton
        {
            get { return this.printButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.Button_Print_Click);
                if (this.printButton != null)
                {
                    this.printButton.Click -= handler;
                }
                this.printButton = value;
                if (this.printButton != null)
                {
                    this.printButton.Click += handler;
                }
            }
        }

        internal virtual StyledComboBox LanguageComboBox
        {
            get { return this.languageComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.languageComboBox = value; }
        }

        internal virtual ScaledLabel LanguageLabel
        {
            get { return this.languageLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.languageLabel = value; }
        }

        internal virtual DateTextBox EndVoucherDateBox
        {
            get { return this.endVoucherDateBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.endVoucherDateBox = value; }
        }

        internal virtual ScaledLabel EndVoucherDateLabel
        {
            get { return this.endVoucherDateLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.endVoucherDateLabel = value; }
        }

        /// <summary>
        /// Same rewiring as ResetButton, but on Validated: leaving the start-date box runs
        /// DateBox_StartVoucherDate_Validated, which can move the end date forward.
        /// </summary>
        internal virtual DateTextBox StartVoucherDateBox
        {
            get { return this.startVoucherDateBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.DateBox_StartVoucherDate_Validated);
                if (this.startVoucherDateBox != null)
                {
                    this.startVoucherDateBox.Validated -= handler;
                }
                this.startVoucherDateBox = value;
                if (this.startVoucherDateBox != null)
                {
                    this.startVoucherDateBox.Validated += handler;
                }
            }
        }

        internal virtual ScaledLabel StartVoucherDateLabel
        {
            get { return this.startVoucherDateLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.startVoucherDateLabel = value; }
        }

        internal virtual OverwriteTextBox EndVoucherNoBox
        {
            get { return this.endVoucherNoBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.endVoucherNoBox = value; }
        }

        internal virtual ScaledLabel EndVoucherNoLabel
        {
            get { return this.endVoucherNoLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.endVoucherNoLabel = value; }
        }

        /// <summary>
        /// Rewires Validated to TextBox_StartVoucherNo_Validated, so leaving the start-number box
        /// can fill an empty end number.
        /// </summary>
        internal virtual OverwriteTextBox StartVoucherNoBox
        {
            get { return this.startVoucherNoBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.TextBox_StartVoucherNo_Validated);
                if (this.startVoucherNoBox != null)
                {
                    this.startVoucherNoBox.Validated -= handler;
                }
                this.startVoucherNoBox = value;
                if (this.startVoucherNoBox != null)
                {
                    this.startVoucherNoBox.Validated += handler;
                }
            }
        }

        internal virtual ScaledLabel StartVoucherNoLabel
        {
            get { return this.startVoucherNoLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.startVoucherNoLabel = value; }
        }

        internal virtual StyledComboBox PrinterComboBox
        {
            get { return this.printerComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.printerComboBox = value; }
        }

        internal virtual ScaledLabel PrinterLabel
        {
            get { return this.printerLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.printerLabel = value; }
        }

        /// <summary>
        /// Clicks go to Button_Test_Click; Load hides this button unless a debugger is attached.
        /// </summary>
        internal virtual ScalingButton TestButton
        {
            get { return this.testButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.Button_Test_Click);
                if (this.testButton != null)
                {
                    this.testButton.Click -= handler;
                }
                this.testButton = value;
                if (this.testButton != null)
                {
                    this.testButton.Click += handler;
                }
            }
        }

        /// <summary>
        /// Clicks go to Button_Preview_Click, which exports with TaskKind.None.
        /// </summary>
        internal virtual ScalingButton PreviewButton
        {
            get { return this.previewButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.Button_Preview_Click);
                if (this.previewButton != null)
                {
                    this.previewButton.Click -= handler;
                }
                this.previewButton = value;
                if (this.previewButton != null)
                {
                    this.previewButton.Click += handler;
                }
            }
        }

        internal virtual ScalingCheckBox AutoCloseCheckBox
        {
            get { return this.autoCloseCheckBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.autoCloseCheckBox = value; }
        }

        internal virtual OverwriteTextBox VoucherTypeBox
        {
            get { return this.voucherTypeBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.voucherTypeBox = value; }
        }

        internal virtual ScaledLabel VoucherTypeLabel
        {
            get { return this.voucherTypeLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.voucherTypeLabel = value; }
        }

        internal virtual StyledComboBox FirstLinkTypeComboBox
        {
            get { return this.firstLinkTypeComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.firstLinkTypeComboBox = value; }
        }

        internal virtual ScaledLabel FirstLinkTypeLabel
        {
            get { return this.firstLinkTypeLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.firstLinkTypeLabel = value; }
        }

        internal virtual BranchCheckListForm BranchListPanel
        {
            get { return this.branchListPanel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.branchListPanel = value; }
        }

        internal virtual ScaledLabel BranchListLabel
        {
            get { return this.branchListLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this.branchListLabel = value; }
        }

        /// <summary>
        /// Load is hooked before InitializeComponent so VoucherPrintForm_Load runs when the form is
        /// first loaded. Login must not be null, because its Session is set to this form at once.
        /// </summary>
        public VoucherPrintForm(CustomTabPage Login, FormMode TemplateType)
        {
            base.Load += new EventHandler(this.VoucherPrintForm_Load);
            this.tabPage = null;
            this.InitializeComponent();
            this.formMode = TemplateType;
            this.tabPage = Login;
            this.tabPage.Session = this;
            // Voucher-number mode hides the link-type and branch controls and lifts every other
            // row by 40 pixels: the voucher-type row goes from y 62 to 22, the slot of the hidden
            // link-type row, and the auto-close box from 290 to 250.
            if (this.formMode == FormMode.ByVoucherNo)
            {
                this.VoucherTypeLabel.Top -= 40;
                this.VoucherTypeBox.Top -= 40;
                this.StartVoucherNoLabel.Top -= 40;
                this.StartVoucherNoBox.Top -= 40;
                this.EndVoucherNoLabel.Top -= 40;
                this.EndVoucherNoBox.Top -= 40;
                this.StartVoucherDateLabel.Top -= 40;
                this.StartVoucherDateBox.Top -= 40;
                this.EndVoucherDateLabel.Top -= 40;
                this.EndVoucherDateBox.Top -= 40;
                this.LanguageLabel.Top -= 40;
                this.LanguageComboBox.Top -= 40;
                this.PrinterLabel.Top -= 40;
                this.PrinterComboBox.Top -= 40;
                this.AutoCloseCheckBox.Top -= 40;
                this.FirstLinkTypeLabel.Visible = false;
                this.FirstLinkTypeComboBox.Visible = false;
                this.BranchListLabel.Visible = false;
                this.BranchListPanel.Visible = false;
            }
            else
            {
                // Any mode other than ByVoucherNo keeps the link-type row and branch list, hides
                // the voucher-type and number rows, and lifts the rows below by 98: the start date
                // goes from y 160 to 62, where the voucher type would sit, and the printer row
                // from 252 to 154.
                this.StartVoucherDateLabel.Top -= 98;
                this.StartVoucherDateBox.Top -= 98;
                this.EndVoucherDateLabel.Top -= 98;
                this.EndVoucherDateBox.Top -= 98;
                this.LanguageLabel.Top -= 98;
                this.LanguageComboBox.Top -= 98;
                this.PrinterLabel.Top -= 98;
                this.PrinterComboBox.Top -= 98;
                this.AutoCloseCheckBox.Top -= 98;
                this.VoucherTypeLabel.Visible = false;
                this.VoucherTypeBox.Visible = false;
                this.StartVoucherNoLabel.Visible = false;
                this.StartVoucherNoBox.Visible = false;
                this.EndVoucherNoLabel.Visible = false;
                this.EndVoucherNoBox.Visible = false;
            }
        }

        /// <summary>
        /// TaskKind.Idle makes CreateExcelReport print the workbook and delete its file at the end.
        /// </summary>
        private void Button_Print_Click(object sender, EventArgs e)
        {
            this.ExportJournalExcel(ProgressDialog.TaskKind.Idle);
        }

        /// <summary>
        /// TaskKind.None makes CreateExcelReport save the workbook and open the file at the end.
        /// </summary>
        private void Button_Preview_Click(object sender, EventArgs e)
        {
            this.ExportJournalExcel(ProgressDialog.TaskKind.None);
        }

        /// <summary>
        /// Shared by Print and Preview; Type is both the dialog's task kind and the request's
        /// Action, so the two always agree.
        /// </summary>
        private void ExportJournalExcel(ProgressDialog.TaskKind Type)
        {
            // The request is read from the controls before the branch check; when the check fails
            // it is simply dropped.
            PrintRequest parameter = this.CollectRequest();
            // In branch mode, when the panel's CountChecked returns 0, a no-branch
            // message is shown and nothing is generated. Both operands of & are always evaluated.
            if (this.formMode == FormMode.ByBranch & this.BranchListPanel.CountChecked() == 0)
            {
                // Caption and message are looked up by the translator under this form's object
                // path plus MessageKeySuffix, for AppConfig.LastFileName.
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageKeySuffix(), StringTable.MessageCaptionKey(), AppConfig.LastFileName);
                string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageKeySuffix(), StringTable.NoBranchMessageKey(), AppConfig.LastFileName);
                MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Action tells CreateExcelReport how to finish once the sheets are written.
                parameter.Action = Type;
                ProgressDialog dialog = new ProgressDialog(this.tabPage.Title, Type, parameter);
                // The dialog runs CreateExcelReport with this request as its worker predicate;
                // PrepareSheets runs inside that call, not here.
                dialog.SetPredicate(new ProgressDialog.WorkerPredicate(this.CreateExcelReport));
                if (Type == ProgressDialog.TaskKind.Idle)
                {
                    // Only the print path passes the selected printer to the dialog.
                    dialog.SetPrinterName(this.PrinterComboBox.Text);
                }
                // ShowDialog blocks, so the reset and the auto-close below run only after the
                // dialog is closed.
                dialog.ShowDialog();
                this.ResetForm();
                // With auto-close checked, menus are reset and the desktop's currently selected
                // tab page is removed.
                if (this.AutoCloseCheckBox.Checked)
                {
                    base.ResetMenus();
                    MyServices.Forms.MainForm.CompanyDesktop.RemovePage(MyServices.Forms.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                }
            }
        }

        /// <summary>
        /// Clears the inputs back to their defaults through ResetForm.
        /// </summary>
        private void Button_Reset_Click(object sender, EventArgs e)
        {
            this.ResetForm();
        }

        /// <summary>
        /// Builds the same request and branch check as ExportJournalExcel, then calls
        /// CreateExcelReport on the UI thread with no dialog and no worker. With worker null, Excel
        /// is made visible and no progress or cancellation is reported; Action None means the
        /// workbook is saved and opened at the end.
        /// </summary>
        private void Button_Test_Click(object sender, EventArgs e)
        {
            PrintRequest parameter = this.CollectRequest();
            if (this.formMode == FormMode.ByBranch & this.BranchListPanel.CountChecked() == 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageKeySuffix(), StringTable.MessageCaptionKey(), AppConfig.LastFileName);
                string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageKeySuffix(), StringTable.NoBranchMessageKey(), AppConfig.LastFileName);
                MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                parameter.Action = ProgressDialog.TaskKind.None;
                this.CreateExcelReport(parameter, null, null);
                this.ResetForm();
            }
        }

        private void DateBox_StartVoucherDate_Validated(object sender, EventArgs e)
        {
            // The two IsoDate strings are compared ordinally; when the end sorts before the start,
            // the end box takes the start's value, so the range never ends before it begins.
            if (Operators.CompareString(this.EndVoucherDateBox.IsoDate, this.StartVoucherDateBox.IsoDate, false) < 0)
            {
                this.EndVoucherDateBox.CompactDate = this.StartVoucherDateBox.IsoDate;
            }
        }

        /// <summary>
        /// Maps the tab page's slot flags to button clicks: Slot2 resets, Slot3 previews, Slot4
        /// prints. Other flags fall through to default and do nothing.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag ButtonClass)
        {
            switch (ButtonClass)
            {
                case CustomTabPage.TabPageFlag.Slot2:
                    this.ResetButton.TryClick();
                    break;

                case CustomTabPage.TabPageFlag.Slot3:
                    this.PreviewButton.TryClick();
                    break;

                case CustomTabPage.TabPageFlag.Slot4:
                    this.PrintButton.TryClick();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Turns on four slot flags of the host page; Slot2 to Slot4 come back through
        /// OnSettingsApplied, while Slot5 has no case there.
        /// </summary>
        private void ChangeButtonsStatus()
        {
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot5, true);
        }

        /// <summary>
        /// Builds query descriptions for the voucher detail rows and, in verbose mode, the account
        /// table, runs them in one QueryTables call and stores the results in voucherRows and
        /// accountRows. The filter is assembled in Formula as one string, each extra clause added
        /// after CachedString217 and the store's AndKeyword.
        /// </summary>
        public void PrepareSheets(object voucherparam, ProgressDialog pgbar, BackgroundWorker worker)
        {
            PrintRequest sourceVoucher = (PrintRequest)voucherparam;
            ColumnDef headerJoin = new ColumnDef();
            ColumnDef voucherJoin = new ColumnDef();
            ColumnDef linkJoin = new ColumnDef();
            SchemaNode voucherQuery = new SchemaNode();
            SchemaNode accountQuery = new SchemaNode();
            SchemaNode[] dtTables = new SchemaNode[2];
            // Header join: CachedString999 is linked to CachedString846 on their CachedString849
            // columns, the two TableColumn texts joined by CachedString1000.
            headerJoin.Reset();
            headerJoin.Name = StartupChecks.DataSource;
            headerJoin.Type = StartupChecks.SessionToken;
            headerJoin.Length = StringTable.HeaderJoinType();
            headerJoin.Decimals = StringTable.CachedString999();
            headerJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            // Voucher join: CachedString846 is linked to VoucherTable on two column pairs, 847 and
            // 848, combined with AndKeyword.
            voucherJoin.Reset();
            voucherJoin.Name = StartupChecks.DataSource;
            voucherJoin.Type = StartupChecks.SessionToken;
            voucherJoin.Length = StringTable.VoucherJoinType();
            voucherJoin.Decimals = StringTable.VoucherTable();
            string Formula = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.VoucherTable(), StringTable.CachedString847());
            Formula = Formula + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            Formula = Formula + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.VoucherTable(), StringTable.CachedString848());
            voucherJoin.Format = Formula;
            // The link join uses the same two column pairs against LinkTable and exists only in
            // branch mode; otherwise linkJoin is never placed into the query.
            if (this.formMode == FormMode.ByBranch)
            {
                linkJoin.Reset();
                linkJoin.Name = StartupChecks.DataSource;
                linkJoin.Type = StartupChecks.SessionToken;
                linkJoin.Length = StringTable.LinkJoinType();
                linkJoin.Decimals = StringTable.LinkTable();
                Formula = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.LinkTable(), StringTable.CachedString847());
                Formula = Formula + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                Formula = Formula + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.LinkTable(), StringTable.CachedString848());
                linkJoin.Format = Formula;
            }
            // The detail query reads from DetailTable with CachedString846 as its label; its
            // columns, joins, filter and ordering are set below.
            voucherQuery.Reset();
            voucherQuery.Title = StartupChecks.DataSource;
            voucherQuery.Description = StartupChecks.SessionToken;
            voucherQuery.Note = StringTable.DetailTable();
            voucherQuery.Label = StringTable.CachedString846();
            string Columns;
            // In verbose mode the group column is an IfExpression: when the voucher table's
            // CachedString227 column plus NullCheckSuffix holds, DefaultGroupValue is used,
            // otherwise that column's own value.
            if (AppConfig.IsVerbose)
            {
                string condition = StartupChecks.ActiveStore.TableColumn(StringTable.VoucherTable(), StringTable.CachedString227()) + StringTable.NullCheckSuffix();
                string fallback = StringTable.DefaultGroupValue();
                string value = StartupChecks.ActiveStore.TableColumn(StringTable.VoucherTable(), StringTable.CachedString227());
                Columns = StartupChecks.ActiveStore.IfExpression(condition, fallback, value, StringTable.GroupColumn());
            }
            else
            {
                // Without verbose mode the group column comes from DefaultGroupValue alone,
                // aliased as GroupColumn, with no per-row voucher column behind it.
                Columns = StartupChecks.ActiveStore.AliasExpression(StringTable.DefaultGroupValue(), StringTable.GroupColumn());
            }
            // Further columns are appended with the GetText37 separator; CreateExcelReport reads
            // every column by name, so their order here does not matter to it.
            Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
            Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
            Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856());
            Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.AccountTextColumn());
            Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.AccountAltTextColumn());
            Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VoucherTable(), StringTable.CachedString227());
            Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.RemarkColumn());
            Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.RemarkPrefixColumn());
            Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ForeignAmountColumn());
            Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            voucherQuery.Name = Columns;
            // Joins go into slots 0 and 1, and slot 2 only in branch mode, matching the linkJoin
            // built above.
            voucherQuery.SetColumnAt(0, headerJoin);
            voucherQuery.SetColumnAt(1, voucherJoin);
            if (this.formMode == FormMode.ByBranch)
            {
                voucherQuery.SetColumnAt(2, linkJoin);
            }
            // Base filter on the voucher table's CachedString214 column; every later clause is
            // appended to it.
            Formula = StartupChecks.ActiveStore.TableColumn(StringTable.VoucherTable(), StringTable.CachedString214()) + StringTable.VoucherFilterSuffix();
            // The voucher-type clause is added only when the type is non-blank after Trim; the
            // value goes through EscapeValue before being placed in the text.
            if (sourceVoucher.VoucherType.Trim().Length != 0)
            {
                Formula = Formula + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                Formula = Formula + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(sourceVoucher.VoucherType) + StringTable.CachedString216();
            }
            // Number range: start only adds a CachedString857 clause, end only a CachedString859
            // clause, both add the two joined with AND. For start A100 and a blank end, only the
            // 857 clause is added; with both blank no number clause is added at all.
            if ((sourceVoucher.StartVoucherNo.Trim().Length > 0) || (sourceVoucher.EndVoucherNo.Trim().Length > 0))
            {
                Formula = Formula + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                if ((sourceVoucher.StartVoucherNo.Trim().Length > 0) && (sourceVoucher.EndVoucherNo.Trim().Length == 0))
                {
                    Formula = string.Concat(new string[] { Formula, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()), StringTable.CachedString857(), StartupChecks.ActiveStore.EscapeValue(sourceVoucher.StartVoucherNo), StringTable.CachedString216() });
                }
                else if ((sourceVoucher.StartVoucherNo.Trim().Length == 0) && (sourceVoucher.EndVoucherNo.Trim().Length > 0))
                {
                    Formula = string.Concat(new string[] { Formula, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()), StringTable.CachedString859(), StartupChecks.ActiveStore.EscapeValue(sourceVoucher.EndVoucherNo), StringTable.CachedString216() });
                }
                else if ((sourceVoucher.StartVoucherNo.Trim().Length > 0) && (sourceVoucher.EndVoucherNo.Trim().Length > 0))
                {
                    Formula = string.Concat(new string[] { Formula, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()), StringTable.CachedString857(), StartupChecks.ActiveStore.EscapeValue(sourceVoucher.StartVoucherNo), StringTable.CachedString216() });
                    Formula = Formula + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    Formula = string.Concat(new string[] { Formula, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()), StringTable.CachedString859(), StartupChecks.ActiveStore.EscapeValue(sourceVoucher.EndVoucherNo), StringTable.CachedString216() });
                }
            }
            // Each date is compared with the default PrintRequest gives it (GetCurrentCode for the
            // start, GetConfiguredStamp for the end). A date still equal to its default adds no
            // clause, so the range can be open at one or both ends, using the same 857 and 859
            // pattern as the numbers.
            if ((Operators.CompareString(sourceVoucher.StartDate, DateHelper.GetCurrentCode(), false) != 0) || (Operators.CompareString(sourceVoucher.EndDate, DateHelper.GetConfiguredStamp(), false) != 0))
            {
                Formula = Formula + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                if ((Operators.CompareString(sourceVoucher.StartDate, DateHelper.GetCurrentCode(), false) != 0) && (Operators.CompareString(sourceVoucher.EndDate, DateHelper.GetConfiguredStamp(), false) == 0))
                {
                    Formula = string.Concat(new string[] { Formula, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString857(), StartupChecks.ActiveStore.EscapeValue(sourceVoucher.StartDate), StringTable.CachedString216() });
                }
                else if ((Operators.CompareString(sourceVoucher.StartDate, DateHelper.GetCurrentCode(), false) == 0) && (Operators.CompareString(sourceVoucher.EndDate, DateHelper.GetConfiguredStamp(), false) != 0))
                {
                    Formula = string.Concat(new string[] { Formula, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString859(), StartupChecks.ActiveStore.EscapeValue(sourceVoucher.EndDate), StringTable.CachedString216() });
                }
                else if ((Operators.CompareString(sourceVoucher.StartDate, DateHelper.GetCurrentCode(), false) != 0) && (Operators.CompareString(sourceVoucher.EndDate, DateHelper.GetConfiguredStamp(), false) != 0))
                {
                    Formula = string.Concat(new string[] { Formula, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString857(), StartupChecks.ActiveStore.EscapeValue(sourceVoucher.StartDate), StringTable.CachedString216() });
                    Formula = Formula + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    Formula = string.Concat(new string[] { Formula, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString859(), StartupChecks.ActiveStore.EscapeValue(sourceVoucher.EndDate), StringTable.CachedString216() });
                }
            }
            // Branch mode appends the branch list's own BuildQuery text for the voucher table as
            // returned, then a clause requiring the link table's LinkTypeColumn to equal the
            // chosen FirstLinkType.
            if (this.formMode == FormMode.ByBranch)
            {
                Formula = Formula + this.BranchListPanel.BuildQuery(StringTable.VoucherTable(), true);
                Formula = Formula + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                Formula = string.Concat(new string[] { Formula, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.LinkTable(), StringTable.LinkTypeColumn()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(sourceVoucher.FirstLinkType), StringTable.CachedString216() });
            }
            voucherQuery.Alias = Formula;
            // CreateExcelReport walks voucherRows expecting rows of one group, and within it one
            // voucher type and number, to lie next to each other; this list, assigned to Mapping,
            // starts with those same group, type and number columns and ends with CachedString305.
            string Order = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GroupColumn());
            Order = Order + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
            Order = Order + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
            Order = Order + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
            voucherQuery.Mapping = Order;
            voucherQuery.Destination = StringTable.DetailQueryTarget();
            // The account query pulls all columns of table CachedString226, keyed by its
            // CachedString227 column, and is built only in verbose mode.
            if (AppConfig.IsVerbose)
            {
                accountQuery.Reset();
                accountQuery.Title = StartupChecks.DataSource;
                accountQuery.Description = StartupChecks.SessionToken;
                accountQuery.Note = StringTable.CachedString226();
                accountQuery.Label = StringTable.CachedString846();
                accountQuery.Name = StartupChecks.ActiveStore.AllColumns();
                accountQuery.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString227());
                accountQuery.Destination = StringTable.AccountQueryTarget();
            }
            // When verbose mode is off, dtTables[1] stays null and only the detail query carries
            // real content.
            dtTables[0] = voucherQuery;
            if (AppConfig.IsVerbose)
            {
                dtTables[1] = accountQuery;
            }
            // Results come back in the same order as dtTables, fetched for the request's language.
            DataTable[] dtList = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, dtTables, sourceVoucher.Language);
            // Each run replaces the cursor, so nothing from an earlier report stays in it.
            this.voucherRows = new RowCursor(dtList[0]);
            if (AppConfig.IsVerbose)
            {
                this.accountRows = new RowCursor(dtList[1]);
                // The index on the account column is what accountRows.Seek uses per sheet.
                this.accountRows.AddIndex(StringTable.CachedString227(), StringTable.CachedString227());
                this.accountRows.UseIndex(StringTable.CachedString227());
            }
        }

        /// <summary>
        /// Breaks a remark into lines at most 44 columns wide for the description column, where
        /// characters below code 255 count 1 column and all others count 2. Text shorter than 20
        /// characters comes back whole as a single element, so even an empty remark yields one
        /// (empty) line.
        /// </summary>
        public string[] SplitRemarkLines(string text)
        {
            // Running column width of the current line.
            int width = 0;
            // A line normally breaks right after one of these characters or after any character
            // above code 255, so wide characters can be split between any two of them.
            char[] breakChars = new char[] { ' ', ',', '.', '?', '!', ')' };
            int lineStart = 0;
            int lastBreak = -1;
            int widthAtBreak = 0;
            // Fixed buffer of 256 slots, trimmed to the real count before returning.
            string[] lines = new string[256];
            int count = 0;
            if (text.Length < 20)
            {
                return new string[] { text };
            }
            for (int index = 0; index <= text.Length - 1; index++)
            {
                string character = text.Substring(index, 1);
                if (Strings.AscW(character) < 255)
                {
                    width += 1;
                }
                else
                {
                    width += 2;
                }
                // On overflow, the line is cut at the last break point. Example: a space at index
                // 39 gives lastBreak 39 and widthAtBreak 40; at index 44 the width reaches 45, so
                // characters 0 to 39 become the first line (its trailing space trimmed), width
                // drops to 5 and the next line starts at 40.
                if (width > 44)
                {
                    // With no break point on the current line, the line ends before this character.
                    if (lastBreak < lineStart)
                    {
                        // Example: 50 letters with no break point. At index 44 the width is 45, so
                        // lastBreak becomes 43 and widthAtBreak 44; the first line holds
                        // characters 0 to 43, width restarts at 1, and the final 6 characters are
                        // added after the loop.
                        lastBreak = index - 1;
                        widthAtBreak = width - (Strings.AscW(character) < 255 ? 1 : 2);
                    }
                    lines[count] = text.Substring(lineStart, lastBreak - lineStart + 1).Trim();
                    count += 1;
                    // Subtracting the width up to the cut leaves exactly the width of the
                    // characters carried over into the new line.
                    width -= widthAtBreak;
                    lineStart = lastBreak + 1;
                }
                // Recorded after the overflow step, so the character that caused the overflow can
                // itself become the next line's break point. A character of exactly code 255
                // counts 2 wide but is not a break point.
                if (Strings.AscW(character) > 255 || character.IndexOfAny(breakChars) != -1)
                {
                    lastBreak = index;
                    widthAtBreak = width;
                }
            }
            // Whatever follows the last cut becomes the final line, trimmed.
            if (lineStart <= text.Length)
            {
                lines[count] = text.Substring(lineStart).Trim();
                count += 1;
            }
            Array.Resize<string>(ref lines, count);
            return lines;
        }

        /// <summary>
        /// Runs PrepareSheets, opens a language-specific workbook template, and copies its template
        /// sheet once per group value in voucherRows, filling each copy with voucher blocks.
        /// Returns false when the worker asks for cancellation, true otherwise. At the end the
        /// template sheet is deleted and the workbook is discarded, saved and opened, or printed,
        /// depending on the row count and request.Action.
        /// </summary>
        public bool CreateExcelReport(object voucherparam, ProgressDialog pgbar = null, BackgroundWorker worker = null)
        {
            PrintRequest sourceVoucher = (PrintRequest)voucherparam;
            string FileName = null;
            // The session supplies the Excel application; every exit path that stops work closes
            // it through Close2.
            ProgressDialog.ExcelSession session = new ProgressDialog.ExcelSession();
            Excel.Application excelApplication = session.ExcelApp;
            // Queries must run before any row is read; this call fills voucherRows and, in verbose
            // mode, accountRows.
            this.PrepareSheets(voucherparam, pgbar, worker);
            if (worker != null)
            {
                // A cancellation requested during the queries stops here, before any workbook is
                // opened; 10 percent marks the queries as done.
                if (worker.CancellationPending)
                {
                    session.Close2();
                    return false;
                }
                worker.ReportProgress(10);
            }
            // Without a worker (the Test button path) the Excel window is shown so the sheets can
            // be watched as they are filled.
            if (worker == null)
            {
                excelApplication.Visible = true;
            }
            string language = sourceVoucher.Language;
            // One of three embedded workbooks is chosen by the request's language, two named cases
            // and a fallback for all others, and written out through SaveBytesToFile; FileName is
            // the file later saved, opened, printed or deleted.
            if (Operators.CompareString(language, StringTable.CachedString291(), false) == 0)
            {
                FileName = Utilities.SaveBytesToFile(AppResources.GetBytes61(), StringTable.LoadString609(), null);
            }
            else if (Operators.CompareString(language, StringTable.CachedString290(), false) == 0)
            {
                FileName = Utilities.SaveBytesToFile(AppResources.GetBytes62(), StringTable.LoadString609(), null);
            }
            else
            {
                FileName = Utilities.SaveBytesToFile(AppResources.GetBytes60(), StringTable.LoadString609(), null);
            }
            Excel.Workbook excelWorkbook = excelApplication.Workbooks.Open(FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            ((Excel._Workbook)excelWorkbook).Activate();
            // Outer loop, one sheet per group value; the inner loops advance the cursor, so this
            // loop ends when they reach the end.
            this.voucherRows.MoveFirst();
            while (!this.voucherRows.IsEof())
            {
                // The group value names the new sheet; the template sheet is selected, copied
                // after the last worksheet, and that last sheet, the copy, is selected and
                // renamed.
                string sheetName = this.voucherRows.GetString(StringTable.GroupColumn());
                ((Excel._Worksheet)excelWorkbook.Sheets[StringTable.TemplateSheetName()]).Select(Type.Missing);
                ((Excel._Worksheet)excelApplication.ActiveSheet).Copy(Type.Missing, excelWorkbook.Worksheets[excelWorkbook.Worksheets.Count]);
                ((Excel._Worksheet)excelWorkbook.Sheets[excelWorkbook.Worksheets.Count]).Select(Type.Missing);
                ((Excel.Worksheet)excelApplication.ActiveSheet).Name = sheetName;
                // Fetched back by its new name so later writes go to this sheet, not to whichever
                // sheet happens to be active.
                Excel.Worksheet ws = (Excel.Worksheet)excelWorkbook.Sheets[sheetName];
                ((Excel._Worksheet)ws).Activate();

                string accountText;
                // In verbose mode the account of the current row is looked up through the index
                // set in PrepareSheets. A non-empty name, picked by language, is wrapped in
                // LoadString443 and LoadString444; a failed lookup or verbose mode off gives
                // GetText4.
                if (AppConfig.IsVerbose && this.accountRows.Seek(this.voucherRows.GetString(StringTable.CachedString227())))
                {
                    accountText = Utilities.SelectTextOrFallback(this.accountRows.GetString(StringTable.AccountNameColumn()), this.accountRows.GetString(StringTable.AccountAltNameColumn()), sourceVoucher.Language).Trim();
                    if (accountText.Length != 0)
                    {
                        accountText = string.Concat(StringTable.LoadString443(), accountText, StringTable.LoadString444());
                    }
                }
                else
                {
                    accountText = StringTable.GetText4();
                }
                // The sheet's header cell combines the language-specific first value from
                // AppHelpers with the account text.
                ws.Range[StringTable.CachedString877(), Type.Missing].Formula = string.Concat(AppHelpers.GetFirstNonEmptyValueOf(sourceVoucher.Language), accountText);
                ws.Range[StringTable.TitleCell(), Type.Missing].Formula = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportKeySuffix()), StringTable.TitleKey(), sourceVoucher.Language);
                // The translated print-date text has DatePlaceholder replaced by today's date
                // formatted with CachedString254.
                string text = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportKeySuffix()), StringTable.PrintDateKey(), sourceVoucher.Language);
                text = text.Replace(StringTable.DatePlaceholder(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
                ws.Range[StringTable.PrintDateCell(), Type.Missing].Formula = text;
                // Both format cells get the same AppConfig.ReportFormat value.
                ws.Range[StringTable.FormatCell(), Type.Missing].Formula = AppConfig.ReportFormat;
                ws.Range[StringTable.FormatAltCell(), Type.Missing].Formula = AppConfig.ReportFormat;
                // Voucher blocks start at row 6; the cells written above use fixed named
                // addresses.
                int row = 6;
                // One pass per voucher, while the group still matches this sheet's name.
                while (!this.voucherRows.IsEof() && Operators.CompareString(this.voucherRows.GetString(StringTable.GroupColumn()), sheetName, false) == 0)
                {
                    string voucherType = this.voucherRows.GetString(StringTable.CachedString847());
                    string voucherNo = this.voucherRows.GetString(StringTable.CachedString848());
                    // firstRow holds the voucher's header row; the totals and borders below are
                    // computed from it.
                    int firstRow = row;
                    // One pass per detail row of the same group, type and number; any change in
                    // these three ends the voucher block.
                    while (!this.voucherRows.IsEof()
                        && Operators.CompareString(this.voucherRows.GetString(StringTable.GroupColumn()), sheetName, false) == 0
                        && Operators.CompareString(this.voucherRows.GetString(StringTable.CachedString847()), voucherType, false) == 0
                        && Operators.CompareString(this.voucherRows.GetString(StringTable.CachedString848()), voucherNo, false) == 0)
                    {
                        string remarkPrefix = StringTable.GetText4();
                        // A non-blank remark prefix is trimmed and wrapped in LoadString485 and
                        // CloseBracket, then placed before the remark text.
                        if (this.voucherRows.GetString(StringTable.RemarkPrefixColumn()).Trim().Length != 0)
                        {
                            remarkPrefix = string.Concat(StringTable.LoadString485(), this.voucherRows.GetString(StringTable.RemarkPrefixColumn()).Trim(), StringTable.CloseBracket());
                        }
                        string[] remarkLines = this.SplitRemarkLines(string.Concat(remarkPrefix, this.voucherRows.GetString(StringTable.RemarkColumn())));
                        // Steps -2 and -1 come before the remark lines: -2 writes the voucher
                        // header, -1 the detail line, 0 onward one remark line each. Example from
                        // row 6: two detail rows with one remark line each fill rows 6 (header), 7
                        // and 8, then 9 and 10, leaving row at 11.
                        for (int index = -2; index <= remarkLines.Length - 1; index++)
                        {
                            if (index == -2)
                            {
                                // The header is written only while row still equals firstRow, that
                                // is once per voucher, on its first detail row.
                                if (row == firstRow)
                                {
                                    // The translated voucher-number text has its placeholder
                                    // replaced by the trimmed type and number joined by
                                    // CachedString249.
                                    text = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportKeySuffix()), StringTable.VoucherNoKey(), sourceVoucher.Language);
                                    text = text.Replace(StringTable.VoucherNoPlaceholder(), string.Concat(this.voucherRows.GetString(StringTable.CachedString847()).Trim(), StringTable.CachedString249(), this.voucherRows.GetString(StringTable.CachedString848()).Trim()));
                                    ws.Range[string.Concat(StringTable.CachedString238(), row.ToString()), Type.Missing].Formula = text;
                                    text = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportKeySuffix()), StringTable.VoucherDateKey(), sourceVoucher.Language);
                                    // Voucher date from column CachedString856, formatted with
                                    // CachedString254, goes into the same row's CachedString323
                                    // cell.
                                    text = text.Replace(StringTable.DatePlaceholder(), DateHelper.FormatDate(this.voucherRows.GetString(StringTable.CachedString856()), StringTable.CachedString254()));
                                    ws.Range[string.Concat(StringTable.CachedString323(), row.ToString()), Type.Missing].Formula = text;
                                    // The date cell is selected and left-aligned through the
                                    // application's Selection.
                                    ws.Range[string.Concat(StringTable.CachedString323(), row.ToString()), Type.Missing].Select();
                                    ((Excel.Range)excelApplication.Selection).HorizontalAlignment = Excel.Constants.xlLeft;
                                    row += 1;
                                }
                            }
                            else if (index == -1)
                            {
                                // The detail line gets column CachedString849 and the account text
                                // chosen by language; the account code column is filled only in
                                // verbose mode, otherwise GetText4.
                                ws.Range[string.Concat(StringTable.CachedString238(), row.ToString()), Type.Missing].Formula = this.voucherRows.GetString(StringTable.CachedString849());
                                ws.Range[string.Concat(StringTable.DescriptionColumn(), row.ToString()), Type.Missing].Formula = Utilities.SelectTextOrFallback(this.voucherRows.GetString(StringTable.AccountTextColumn()), this.voucherRows.GetString(StringTable.AccountAltTextColumn()), sourceVoucher.Language);
                                if (AppConfig.IsVerbose)
                                {
                                    ws.Range[string.Concat(StringTable.CachedString306(), row.ToString()), Type.Missing].Formula = this.voucherRows.GetString(StringTable.CachedString227());
                                }
                                else
                                {
                                    ws.Range[string.Concat(StringTable.CachedString306(), row.ToString()), Type.Missing].Formula = StringTable.GetText4();
                                }
                                // Amount cell: blank when the row's CachedString369 value equals
                                // AppConfig.ReportFormat; otherwise that value trimmed plus the
                                // foreign amount formatted with CachedString310.
                                if (Operators.CompareString(this.voucherRows.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) == 0)
                                {
                                    ws.Range[string.Concat(StringTable.CachedString323(), row.ToString()), Type.Missing].Formula = StringTable.GetText4();
                                }
                                else if (decimal.Compare(this.voucherRows.GetDecimal(StringTable.ForeignAmountColumn()), decimal.Zero) >= 0)
                                {
                                    decimal amount = this.voucherRows.GetDecimal(StringTable.ForeignAmountColumn());
                                    ws.Range[string.Concat(StringTable.CachedString323(), row.ToString()), Type.Missing].Formula = string.Concat(this.voucherRows.GetString(StringTable.CachedString369()).Trim(), amount.ToString(StringTable.CachedString310()));
                                }
                                else
                                {
                                    // A negative foreign amount is turned positive and the whole
                                    // text wrapped in LoadString485 and LoadString444; for -12.5
                                    // the text holds 12.5.
                                    decimal amount = decimal.Multiply(decimal.MinusOne, this.voucherRows.GetDecimal(StringTable.ForeignAmountColumn()));
                                    ws.Range[string.Concat(StringTable.CachedString323(), row.ToString()), Type.Missing].Formula = string.Concat(StringTable.LoadString485(), this.voucherRows.GetString(StringTable.CachedString369()).Trim(), amount.ToString(StringTable.CachedString310()), StringTable.LoadString444());
                                }
                                // Zero or positive amounts go to the debit cell with credit set to
                                // GetText4; negative ones go to credit as their absolute value, so
                                // -300 shows 300 in credit.
                                if (decimal.Compare(this.voucherRows.GetDecimal(StringTable.CachedString854()), decimal.Zero) >= 0)
                                {
                                    ws.Range[string.Concat(StringTable.DebitColumn(), row.ToString()), Type.Missing].Formula = this.voucherRows.GetDecimal(StringTable.CachedString854());
                                    ws.Range[string.Concat(StringTable.CreditColumn(), row.ToString()), Type.Missing].Formula = StringTable.GetText4();
                                }
                                else
                                {
                                    ws.Range[string.Concat(StringTable.DebitColumn(), row.ToString()), Type.Missing].Formula = StringTable.GetText4();
                                    ws.Range[string.Concat(StringTable.CreditColumn(), row.ToString()), Type.Missing].Formula = decimal.Multiply(decimal.MinusOne, this.voucherRows.GetDecimal(StringTable.CachedString854()));
                                }
                                row += 1;
                            }
                            else
                            {
                                // Remark line text goes into the description column on its own
                                // row.
                                ws.Range[string.Concat(StringTable.DescriptionColumn(), row.ToString()), Type.Missing].Formula = remarkLines[index];
                                row += 1;
                            }
                        }
                        // The cursor moves only after all of the row's lines are written, so every
                        // line above reads the same row.
                        this.voucherRows.MoveNext();
                    }
                    // Row heights of 13.2 are set from firstRow to row+1; in the example with row
                    // 11 that is rows 6 to 12.
                    string rows = string.Concat(firstRow.ToString(), StringTable.CachedString237(), (row + 1).ToString());
                    ((Excel.Range)ws.Rows[rows, Type.Missing]).Select();
                    ((Excel.Range)excelApplication.Selection).RowHeight = 13.2;
                    // Totals go into the row after the last line and cover firstRow+1 to row-1,
                    // skipping the header row; in the example, rows 7 to 10 summed on row 11.
                    ws.Range[string.Concat(StringTable.DebitColumn(), row.ToString()), Type.Missing].Formula = string.Concat(StringTable.DebitSumPrefix(), (firstRow + 1).ToString(), StringTable.DebitSumSeparator(), (row - 1).ToString(), StringTable.LoadString444());
                    ws.Range[string.Concat(StringTable.CreditColumn(), row.ToString()), Type.Missing].Formula = string.Concat(StringTable.CreditSumPrefix(), (firstRow + 1).ToString(), StringTable.CreditSumSeparator(), (row - 1).ToString(), StringTable.LoadString444());
                    // The first two calls frame the detail block from firstRow+1 to row-1, the
                    // second with hairline weight; the third frames the debit and credit totals on
                    // the totals row.
                    RangeHelper.ApplyBorders(excelApplication, ws, string.Concat(StringTable.CachedString238(), (firstRow + 1).ToString(), StringTable.CreditSumSeparator(), (row - 1).ToString()), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);
                    RangeHelper.ApplyBorders(excelApplication, ws, string.Concat(StringTable.CachedString238(), (firstRow + 1).ToString(), StringTable.CreditSumSeparator(), (row - 1).ToString()), Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);
                    RangeHelper.ApplyBorders(excelApplication, ws, string.Concat(StringTable.DebitColumn(), row.ToString(), StringTable.CreditSumSeparator(), row.ToString()), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);
                    // Skips the totals row and leaves one blank row before the next voucher, so
                    // the next block starts at 13 in the example.
                    row += 2;
                    if (worker != null)
                    {
                        if (worker.CancellationPending)
                        {
                            session.Close2();
                            return false;
                        }
                        // Progress maps cursor position onto 10 to 100 percent: position 50 of 200
                        // gives 10 + Math.Round(22.5) = 32, since Math.Round rounds 22.5 to the
                        // even 22.
                        worker.ReportProgress(10 + (int)Math.Round((double)this.voucherRows.Position() / (double)this.voucherRows.Count() * 90d));
                    }
                }
                // When the session is not valid, three columns each get 2 added to their width and
                // one column is deleted, on every sheet.
                if (!StartupChecks.IsSessionValid)
                {
                    string column = StringTable.WidenColumnA();
                    ((Excel.Range)ws.Columns[column, Type.Missing]).Select();
                    ((Excel.Range)excelApplication.Selection).ColumnWidth = decimal.Add(Conversions.ToDecimal(((Excel.Range)excelApplication.Selection).ColumnWidth), new decimal(2L));
                    column = StringTable.WidenColumnB();
                    ((Excel.Range)ws.Columns[column, Type.Missing]).Select();
                    ((Excel.Range)excelApplication.Selection).ColumnWidth = decimal.Add(Conversions.ToDecimal(((Excel.Range)excelApplication.Selection).ColumnWidth), new decimal(2L));
                    column = StringTable.WidenColumnC();
                    ((Excel.Range)ws.Columns[column, Type.Missing]).Select();
                    ((Excel.Range)excelApplication.Selection).ColumnWidth = decimal.Add(Conversions.ToDecimal(((Excel.Range)excelApplication.Selection).ColumnWidth), new decimal(2L));
                    column = StringTable.RemovedColumn();
                    ((Excel.Range)ws.Columns[column, Type.Missing]).Select();
                    ((Excel.Range)excelApplication.Selection).Delete(Type.Missing);
                }
                // Leaves the cursor on HomeCell of each finished sheet.
                ws.Range[StringTable.HomeCell(), Type.Missing].Select();
            }
            ((Excel._Workbook)excelWorkbook).Activate();
            ((Excel._Worksheet)excelWorkbook.Sheets[StringTable.TemplateSheetName()]).Select(Type.Missing);
            ((Excel.Worksheet)excelApplication.ActiveSheet).Delete();
            // Once the template sheet is deleted, the sheet named AllBranchesKey takes the
            // template's name, under the same session condition.
            if (!StartupChecks.IsSessionValid)
            {
                ((Excel._Worksheet)excelWorkbook.Sheets[StringTable.AllBranchesKey()]).Select(Type.Missing);
                ((Excel.Worksheet)excelApplication.ActiveSheet).Name = StringTable.TemplateSheetName();
            }
            // With no rows nothing is saved, opened or printed; the session is closed and the
            // method still reports 100 percent and returns true.
            if (this.voucherRows.Count() == 0)
            {
                session.Close2();
            }
            else if (sourceVoucher.Action == ProgressDialog.TaskKind.None)
            {
                // Preview path: the workbook is saved and closed, Excel released, then the file is
                // opened through the shell with its associated program and the file name logged.
                excelWorkbook.Save();
                ((Excel._Workbook)excelWorkbook).Close(Type.Missing, Type.Missing, Type.Missing);
                session.Close2();
                Process.Start(FileName);
                AppHelpers.LogEvent(FileName);
            }
            else if (sourceVoucher.Action == ProgressDialog.TaskKind.Idle)
            {
                ((Excel._Workbook)excelWorkbook).PrintOut(Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                ((Excel._Workbook)excelWorkbook).Close(Type.Missing, Type.Missing, Type.Missing);
                // Print path: the workbook is printed, closed unsaved and its file deleted before
                // the session is closed.
                File.Delete(FileName);
                session.Close2();
            }
            if (worker != null)
            {
                worker.ReportProgress(100);
            }
            return true;
        }

        /// <summary>
        /// Copies the request's type, numbers and dates into the boxes; link type, language and
        /// printer are left as they are.
        /// </summary>
        public void SetFormValues(PrintRequest request)
        {
            this.VoucherTypeBox.Text = request.VoucherType;
            this.StartVoucherNoBox.Text = request.StartVoucherNo;
            this.EndVoucherNoBox.Text = request.EndVoucherNo;
            this.StartVoucherDateBox.CompactDate = request.StartDate;
            this.EndVoucherDateBox.CompactDate = request.EndDate;
        }

        /// <summary>
        /// Restores the inputs to their defaults; called after Load and after every export or test
        /// run.
        /// </summary>
        private void ResetForm()
        {
            // Index 0 exists only because Load adds the three link types before calling this in
            // branch mode.
            if (this.formMode == FormMode.ByBranch)
            {
                ((ComboBox)this.FirstLinkTypeComboBox).SelectedIndex = 0;
            }
            this.VoucherTypeBox.Text = StringTable.GetText4();
            this.StartVoucherNoBox.Text = StringTable.GetText4();
            this.EndVoucherNoBox.Text = StringTable.GetText4();
            // Voucher-number mode uses each date box's FillMode preset (previous month's last day
            // for the start, this month's last day for the end); branch mode sets both dates to
            // yesterday.
            if (this.formMode == FormMode.ByVoucherNo)
            {
                this.StartVoucherDateBox.ApplyFillMode();
                this.EndVoucherDateBox.ApplyFillMode();
            }
            else
            {
                this.StartVoucherDateBox.SetDate(DateAndTime.Today.AddDays(-1d));
                this.EndVoucherDateBox.SetDate(DateAndTime.Today.AddDays(-1d));
            }
            ((ComboBox)this.LanguageComboBox).SelectedIndex = 0;
            // Printer, language and focus are reset in both modes.
            AppHelpers.SelectDefaultPrinter(this.PrinterComboBox);
            this.VoucherTypeBox.Focus();
        }

        /// <summary>
        /// Runs once when the form loads: checks the permission record for the mode, sets button
        /// flags, fills the lists and finally calls ResetForm.
        /// </summary>
        private void VoucherPrintForm_Load(object sender, EventArgs e)
        {
            SchemaNode branchQuery = new SchemaNode();
            RowCursor branchRows = null;
            switch (this.formMode)
            {
                case FormMode.ByVoucherNo:
                    // A refusal resets menus, removes the desktop's selected tab page and ends
                    // Load, so none of the lists below are filled.
                    if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.VoucherRangeRecordKey(), StringTable.RecordAction(), this.tabPage.Title, true, true))
                    {
                        base.ResetMenus();
                        MyServices.Forms.MainForm.CompanyDesktop.RemovePage(MyServices.Forms.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                        return;
                    }
                    break;

                case FormMode.ByBranch:
                    if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.BranchRecordKey(), StringTable.RecordAction(), this.tabPage.Title, true, true))
                    {
                        base.ResetMenus();
                        MyServices.Forms.MainForm.CompanyDesktop.RemovePage(MyServices.Forms.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                        return;
                    }
                    break;
            }
            this.ChangeButtonsStatus();
            // The Test button stays visible only when a debugger is attached.
            if (!DataStore.DebuggerAttached)
            {
                this.TestButton.Visible = false;
            }
            // Branch mode reads code, two names and branch code from table CachedString226,
            // ordered by branch code, to build the branch check list.
            if (this.formMode == FormMode.ByBranch)
            {
                branchQuery.Reset();
                branchQuery.Title = StartupChecks.DataSource;
                branchQuery.Description = StartupChecks.SessionToken;
                branchQuery.Note = StringTable.CachedString226();
                string Columns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
                Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.AccountNameColumn());
                Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.AccountAltNameColumn());
                Columns = Columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchCodeColumn());
                branchQuery.Name = Columns;
                branchQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchCodeColumn());
                branchQuery.Destination = StringTable.BranchQueryTarget();
                branchRows = new RowCursor(StartupChecks.ActiveStore.QueryTable(branchQuery));
                // An index on the branch code column is added to the branch cursor.
                branchRows.AddIndex(StringTable.BranchCodeColumn(), StringTable.GetText4());
                // Three link types in this order; CollectRequest maps selected index 0, 1 and 2 to
                // LinkTypeCode1 to 3, so the order must match.
                this.FirstLinkTypeComboBox.Items.Add(StringTable.LinkTypeItem1());
                this.FirstLinkTypeComboBox.Items.Add(StringTable.LinkTypeItem2());
                this.FirstLinkTypeComboBox.Items.Add(StringTable.LinkTypeItem3());
            }
            AppHelpers.FillChoicesWithOption(this.LanguageComboBox, true);
            AppHelpers.LoadPrinterList(this.PrinterComboBox);
            // The check box takes the form's back color and starts checked, so exports close the
            // tab by default.
            this.AutoCloseCheckBox.BackColor = this.BackColor;
            this.AutoCloseCheckBox.Checked = true;
            if (this.formMode == FormMode.ByBranch)
            {
                // The first check box uses the translated AllBranchesKey text as both its label
                // and third argument, with GetText4 as its second.
                this.BranchListPanel.AddCheckBox(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchKeySuffix(), StringTable.AllBranchesKey(), AppConfig.LastFileName), StringTable.GetText4(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchKeySuffix(), StringTable.AllBranchesKey(), AppConfig.LastFileName));
                branchRows.MoveFirst();
                while (!branchRows.IsEof())
                {
                    // One check box per branch, labelled LoadString485, the code, CloseBracket and
                    // the trimmed name, carrying the CachedString227 value and the branch code.
                    this.BranchListPanel.AddCheckBox(StringTable.LoadString485() + branchRows.GetString(StringTable.BranchCodeColumn()) + StringTable.CloseBracket() + branchRows.GetString(StringTable.AccountNameColumn()).Trim(), branchRows.GetString(StringTable.CachedString227()), branchRows.GetString(StringTable.BranchCodeColumn()));
                    branchRows.MoveNext();
                }
            }
            // Called last so the link-type list, language list and printers are already filled
            // when their selections are reset.
            this.ResetForm();
        }

        /// <summary>
        /// Snapshots the current control values into a new PrintRequest; any field the code does
        /// not set keeps the constructor default.
        /// </summary>
        public PrintRequest CollectRequest()
        {
            PrintRequest request = new PrintRequest();
            request.VoucherType = this.VoucherTypeBox.Text;
            request.StartVoucherNo = this.StartVoucherNoBox.Text;
            request.EndVoucherNo = this.EndVoucherNoBox.Text;
            request.StartDate = this.StartVoucherDateBox.IsoDate;
            request.EndDate = this.EndVoucherDateBox.IsoDate;
            // Index 0 to 2 maps to three link codes; any other index, such as -1 in voucher-number
            // mode where the list is empty, keeps FirstLinkType at its default.
            switch (((ComboBox)this.FirstLinkTypeComboBox).SelectedIndex)
            {
                case 0:
                    request.FirstLinkType = StringTable.LinkTypeCode1();
                    break;

                case 1:
                    request.FirstLinkType = StringTable.LinkTypeCode2();
                    break;

                case 2:
                    request.FirstLinkType = StringTable.LinkTypeCode3();
                    break;
            }
            // The language value comes from AppHelpers for the selected index; CreateExcelReport
            // picks its template and translations by it.
            request.Language = AppHelpers.GetModeLabelFor(((ComboBox)this.LanguageComboBox).SelectedIndex, true);
            request.Printer = ((ComboBox)this.PrinterComboBox).Text;
            return request;
        }

        private void TextBox_StartVoucherNo_Validated(object sender, EventArgs e)
        {
            // When the end number is blank or whitespace, it takes the start number, so A100 alone
            // becomes the range A100 to A100.
            if (this.EndVoucherNoBox.Text.Trim().Length == 0)
            {
                this.EndVoucherNoBox.Text = this.StartVoucherNoBox.Text;
            }
        }

        /// <summary>
        /// Plain carrier of one print request between the form, the progress dialog and the report
        /// code.
        /// </summary>
        public class PrintRequest
        {
            private string voucherType;
            private string startVoucherNo;
            private string endVoucherNo;
            private string startDate;
            private string endDate;
            private string firstLinkType;
            private string language;
            private string printer;
            private ProgressDialog.TaskKind action;

            /// <summary>
            /// Defaults: blank-from-GetText4 text fields, start and end dates set to the values
            /// PrepareSheets treats as no date limit, and a CachedString320 language.
            /// </summary>
            public PrintRequest()
            {
                this.voucherType = StringTable.GetText4();
                this.startVoucherNo = StringTable.GetText4();
                this.endVoucherNo = StringTable.GetText4();
                this.startDate = DateHelper.GetCurrentCode();
                this.endDate = DateHelper.GetConfiguredStamp();
                this.firstLinkType = StringTable.GetText4();
                this.language = StringTable.CachedString320();
                this.printer = StringTable.GetText4();
            }

            public string VoucherType
            {
                get { return this.voucherType; }
                set { this.voucherType = value; }
            }

            public string StartVoucherNo
            {
                get { return this.startVoucherNo; }
                set { this.startVoucherNo = value; }
            }

            public string EndVoucherNo
            {
                get { return this.endVoucherNo; }
                set { this.endVoucherNo = value; }
            }

            public string StartDate
            {
                get { return this.startDate; }
                set { this.startDate = value; }
            }

            public string EndDate
            {
                get { return this.endDate; }
                set { this.endDate = value; }
            }

            public string FirstLinkType
            {
                get { return this.firstLinkType; }
                set { this.firstLinkType = value; }
            }

            public string Language
            {
                get { return this.language; }
                set { this.language = value; }
            }

            public string Printer
            {
                get { return this.printer; }
                set { this.printer = value; }
            }

            /// <summary>
            /// Not set by the constructor, so it starts at TaskKind's default value until
            /// ExportJournalExcel or Button_Test_Click assigns it.
            /// </summary>
            public ProgressDialog.TaskKind Action
            {
                get { return this.action; }
                set { this.action = value; }
            }
        }
    }
}
