/*
 * Builds a voucher report page. The filter fields (voucher type, number range, date range,
 * language, printer) are packed into a VoucherPrintRequest, which drives a database query and then
 * a paged Excel workbook made from an embedded template. Print and Preview hand the request to a
 * modal ProgressDialog that runs ExportToXlsx, and Test calls ExportToXlsx directly.
 * BuildPrintData or BuildPreviewData must run before any writer, because they fill the shared
 * rowCursor that every Excel method reads. The exports walk the rows voucher by voucher, and
 * helper methods share page counters by ref to place headers, carry-forward lines, page totals and
 * page breaks.
 */
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Reports2
{
    /// <summary>
    /// Designer-managed user control. The constructor hands it to the host CustomTabPage as that
    /// page's Session, and the host's command flags reach it through OnSettingsApplied.
    /// </summary>
    [DesignerGenerated]
    public class VoucherReportForm : FileDropControl
    {
        /// <summary>
        /// Disposes the components container only on an explicit dispose with a non-null container.
        /// The finally block makes sure the base control is disposed even if releasing the
        /// container throws.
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
        /// Designer component container. Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Backing field for ResetButton. Assigning through the property moves the
        /// Button_Reset_Click handler onto the new button.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ResetButton")]
        private ScalingButton _ResetButton;
        /// <summary>
        /// Backing field for PrintButton, whose property setter wires Button_Print_Click.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("PrintButton")]
        private ScalingButton _PrintButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("LanguageCombo")]
        private StyledComboBox _LanguageCombo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("LanguageLabel")]
        private ScaledLabel _LanguageLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("EndVoucherDatePicker")]
        private DateTextBox _EndVoucherDatePicker;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("EndVoucherDateLabel")]
        private ScaledLabel _EndVoucherDateLabel;
        /// <summary>
        /// Backing field for the start date picker. Its property setter attaches
        /// DateBox_StartVoucherDate_Validated, which keeps the end date from sorting before the
        /// start date.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("StartVoucherDatePicker")]
        private DateTextBox _StartVoucherDatePicker;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("StartVoucherDateLabel")]
        private ScaledLabel _StartVoucherDateLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("EndVoucherNoBox")]
        private OverwriteTextBox _EndVoucherNoBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("EndVoucherNoLabel")]
        private ScaledLabel _EndVoucherNoLabel;
        /// <summary>
        /// Backing field for the start number box. Its property setter attaches
        /// TextBox_StartVoucherNo_Validated, which copies the start number into an end box that is
        /// blank after trimming.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("StartVoucherNoBox")]
        private OverwriteTextBox _StartVoucherNoBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("StartVoucherNoLabel")]
        private ScaledLabel _StartVoucherNoLabel;
        /// <summary>
        /// Backing field for the printer list. Its Text becomes PrinterName in BuildRequest and is
        /// passed to the progress dialog when printing.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("PrinterCombo")]
        private StyledComboBox _PrinterCombo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("PrinterLabel")]
        private ScaledLabel _PrinterLabel;
        /// <summary>
        /// Backing field for TestButton. The Load handler hides this button unless
        /// DataStore.DebuggerAttached is true.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("TestButton")]
        private ScalingButton _TestButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("PreviewButton")]
        private ScalingButton _PreviewButton;
        /// <summary>
        /// Backing field for AutoCloseCheck. The Load handler checks it by default, and
        /// ShowVoucherRangeForm reads it to decide whether to close the tab after a run.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("AutoCloseCheck")]
        private ScalingCheckBox _AutoCloseCheck;
        /// <summary>
        /// Backing field for the voucher type box. Text that is blank after trimming adds no type
        /// condition to the query.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("VoucherTypeBox")]
        private OverwriteTextBox _VoucherTypeBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("VoucherTypeLabel")]
        private ScaledLabel _VoucherTypeLabel;
        /// <summary>
        /// Host tab page. It supplies Title to the progress dialog and the permission check,
        /// receives the Slot flags from SetEnableObject, and has its Session set to this control in
        /// the constructor.
        /// </summary>
        private CustomTabPage tabPage;
        /// <summary>
        /// Range text given to the constructor. It forms the first condition of every filter string
        /// built in BuildPrintData and BuildPreviewData, so every result is limited by it whatever
        /// the other fields say.
        /// </summary>
        private string voucherRangeText;
        /// <summary>
        /// Cursor over the most recent query result. BuildPrintData or BuildPreviewData replaces
        /// it, and every Excel writer and header method reads the current row from it, so an export
        /// must build its data before walking it.
        /// </summary>
        private RowCursor rowCursor;

        /// <summary>
        /// Creates and lays out the controls. Labels sit in a column at x 11 and inputs at x 175,
        /// in the order type, start and end number, start and end date, language, printer and
        /// auto-close; the four buttons share one row at y 591 with TabStop off, so tabbing skips
        /// them. Some limits set here matter elsewhere: voucher type takes at most 4 upper-case
        /// characters, voucher numbers 12, and dates 10. The start and end pickers receive the
        /// DatePreset fill modes that Reset_SalesJournalPrintForm later applies through
        /// ApplyFillMode.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.ResetButton = new ScalingButton();
            this.PrintButton = new ScalingButton();
            this.LanguageCombo = new StyledComboBox();
            this.LanguageLabel = new ScaledLabel();
            this.EndVoucherDatePicker = new DateTextBox();
            this.EndVoucherDateLabel = new ScaledLabel();
            this.StartVoucherDatePicker = new DateTextBox();
            this.StartVoucherDateLabel = new ScaledLabel();
            this.EndVoucherNoBox = new OverwriteTextBox();
            this.EndVoucherNoLabel = new ScaledLabel();
            this.StartVoucherNoBox = new OverwriteTextBox();
            this.StartVoucherNoLabel = new ScaledLabel();
            this.PrinterCombo = new StyledComboBox();
            this.PrinterLabel = new ScaledLabel();
            this.TestButton = new ScalingButton();
            this.PreviewButton = new ScalingButton();
            this.AutoCloseCheck = new ScalingCheckBox();
            this.VoucherTypeBox = new OverwriteTextBox();
            this.VoucherTypeLabel = new ScaledLabel();
            this.SuspendLayout();
            this.ResetButton.Armed = true;
            this.ResetButton.ScalingEnabled = true;
            this.ResetButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.ResetButton.HeightOffset = 0;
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
            this.PrintButton.HeightOffset = 0;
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
            this.LanguageCombo.SetEnabled(true);
            this.LanguageCombo.BackColor = SystemColors.Window;
            this.LanguageCombo.SetNormalBackColor(SystemColors.Window);
            this.LanguageCombo.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.LanguageCombo.DrawMode = DrawMode.OwnerDrawVariable;
            this.LanguageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.LanguageCombo.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LanguageCombo.ForeColor = SystemColors.WindowText;
            this.LanguageCombo.SetNormalForeColor(SystemColors.WindowText);
            this.LanguageCombo.SetDisabledForeColor(SystemColors.WindowText);
            this.LanguageCombo.FormattingEnabled = true;
            this.LanguageCombo.SetOwnerDrawEnabled(false);
            this.LanguageCombo.ItemHeight = 20;
            this.LanguageCombo.SetListOffset(0);
            this.LanguageCombo.Location = new Point(175, 182);
            this.LanguageCombo.Margin = new Padding(2);
            this.LanguageCombo.Name = StringTable.LanguageComboName();
            this.LanguageCombo.SetLeftOffset(0);
            this.LanguageCombo.SetWidthOffset(0);
            this.LanguageCombo.Size = new Size(146, 26);
            this.LanguageCombo.TabIndex = 208;
            this.LanguageCombo.SetStoredText(StringTable.GetText4());
            this.LanguageLabel.SetAppendTitleSuffix(true);
            this.LanguageLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LanguageLabel.Location = new Point(11, 185);
            this.LanguageLabel.Margin = new Padding(2);
            this.LanguageLabel.Name = StringTable.LanguageLabelName();
            this.LanguageLabel.SetLeftOffset(0);
            this.LanguageLabel.SetWidthOffset(0);
            this.LanguageLabel.Size = new Size(160, 22);
            this.LanguageLabel.TabIndex = 207;
            this.LanguageLabel.Text = StringTable.LanguageLabelText();
            this.LanguageLabel.SetHintText(StringTable.GetText4());
            this.EndVoucherDatePicker.UseDateMask = false;
            this.EndVoucherDatePicker.ControlEnabled = true;
            this.EndVoucherDatePicker.BackColor = SystemColors.Window;
            this.EndVoucherDatePicker.EnabledBackColor = SystemColors.Window;
            this.EndVoucherDatePicker.DisabledBackColor = Color.FromArgb(255, 255, 208);
            this.EndVoucherDatePicker.FillMode = DateTextBox.DatePreset.LastDayOfMonth;
            this.EndVoucherDatePicker.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.EndVoucherDatePicker.ForeColor = SystemColors.WindowText;
            this.EndVoucherDatePicker.EnabledForeColor = SystemColors.WindowText;
            this.EndVoucherDatePicker.DisabledForeColor = SystemColors.WindowText;
            this.EndVoucherDatePicker.DateValue = new DateTime(0L);
            this.EndVoucherDatePicker.SelectOnEnter = false;
            this.EndVoucherDatePicker.CursorState = 0;
            this.EndVoucherDatePicker.Location = new Point(175, 146);
            this.EndVoucherDatePicker.Margin = new Padding(2);
            this.EndVoucherDatePicker.MaxLength = 10;
            this.EndVoucherDatePicker.Name = StringTable.EndVoucherDatePickerName();
            this.EndVoucherDatePicker.CompactDate = StringTable.GetText4();
            this.EndVoucherDatePicker.LeftInset = 0;
            this.EndVoucherDatePicker.WidthInset = 0;
            this.EndVoucherDatePicker.Size = new Size(100, 22);
            this.EndVoucherDatePicker.TabIndex = 200;
            this.EndVoucherDatePicker.Text = StringTable.CachedString260();
            this.EndVoucherDatePicker.PlaceholderText = StringTable.GetText4();
            this.EndVoucherDatePicker.WordWrap = false;
            this.EndVoucherDateLabel.SetAppendTitleSuffix(true);
            this.EndVoucherDateLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.EndVoucherDateLabel.Location = new Point(11, 149);
            this.EndVoucherDateLabel.Margin = new Padding(2);
            this.EndVoucherDateLabel.Name = StringTable.EndVoucherDateLabelName();
            this.EndVoucherDateLabel.SetLeftOffset(0);
            this.EndVoucherDateLabel.SetWidthOffset(0);
            this.EndVoucherDateLabel.Size = new Size(157, 22);
            this.EndVoucherDateLabel.TabIndex = 199;
            this.EndVoucherDateLabel.Text = StringTable.EndVoucherDateLabelText();
            this.EndVoucherDateLabel.SetHintText(StringTable.GetText4());
            this.StartVoucherDatePicker.UseDateMask = false;
            this.StartVoucherDatePicker.ControlEnabled = true;
            this.StartVoucherDatePicker.BackColor = SystemColors.Window;
            this.StartVoucherDatePicker.EnabledBackColor = SystemColors.Window;
            this.StartVoucherDatePicker.DisabledBackColor = Color.FromArgb(255, 255, 208);
            this.StartVoucherDatePicker.FillMode = DateTextBox.DatePreset.PreviousLastDayOfMonth;
            this.StartVoucherDatePicker.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.StartVoucherDatePicker.ForeColor = SystemColors.WindowText;
            this.StartVoucherDatePicker.EnabledForeColor = SystemColors.WindowText;
            this.StartVoucherDatePicker.DisabledForeColor = SystemColors.WindowText;
            this.StartVoucherDatePicker.DateValue = new DateTime(0L);
            this.StartVoucherDatePicker.SelectOnEnter = false;
            this.StartVoucherDatePicker.CursorState = 0;
            this.StartVoucherDatePicker.Location = new Point(175, 120);
            this.StartVoucherDatePicker.Margin = new Padding(2);
            this.StartVoucherDatePicker.MaxLength = 10;
            this.StartVoucherDatePicker.Name = StringTable.StartVoucherDatePickerName();
            this.StartVoucherDatePicker.CompactDate = StringTable.GetText4();
            this.StartVoucherDatePicker.LeftInset = 0;
            this.StartVoucherDatePicker.WidthInset = 0;
            this.StartVoucherDatePicker.Size = new Size(100, 22);
            this.StartVoucherDatePicker.TabIndex = 198;
            this.StartVoucherDatePicker.Text = StringTable.CachedString260();
            this.StartVoucherDatePicker.PlaceholderText = StringTable.GetText4();
            this.StartVoucherDatePicker.WordWrap = false;
            this.StartVoucherDateLabel.SetAppendTitleSuffix(true);
            this.StartVoucherDateLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.StartVoucherDateLabel.Location = new Point(11, 123);
            this.StartVoucherDateLabel.Margin = new Padding(2);
            this.StartVoucherDateLabel.Name = StringTable.StartVoucherDateLabelName();
            this.StartVoucherDateLabel.SetLeftOffset(0);
            this.StartVoucherDateLabel.SetWidthOffset(0);
            this.StartVoucherDateLabel.Size = new Size(157, 22);
            this.StartVoucherDateLabel.TabIndex = 197;
            this.StartVoucherDateLabel.Text = StringTable.StartVoucherDateLabelText();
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
            this.EndVoucherNoBox.SetCursorPosition(0);
            this.EndVoucherNoBox.Location = new Point(175, 84);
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
            this.EndVoucherNoLabel.Location = new Point(11, 87);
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
            this.StartVoucherNoBox.SetCursorPosition(0);
            this.StartVoucherNoBox.Location = new Point(175, 58);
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
            this.StartVoucherNoLabel.Location = new Point(11, 61);
            this.StartVoucherNoLabel.Margin = new Padding(2);
            this.StartVoucherNoLabel.Name = StringTable.StartVoucherNoLabelName();
            this.StartVoucherNoLabel.SetLeftOffset(0);
            this.StartVoucherNoLabel.SetWidthOffset(0);
            this.StartVoucherNoLabel.Size = new Size(160, 22);
            this.StartVoucherNoLabel.TabIndex = 191;
            this.StartVoucherNoLabel.Text = StringTable.StartVoucherNoLabelText();
            this.StartVoucherNoLabel.SetHintText(StringTable.GetText4());
            this.PrinterCombo.SetEnabled(true);
            this.PrinterCombo.BackColor = SystemColors.Window;
            this.PrinterCombo.SetNormalBackColor(SystemColors.Window);
            this.PrinterCombo.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.PrinterCombo.DrawMode = DrawMode.OwnerDrawVariable;
            this.PrinterCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PrinterCombo.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.PrinterCombo.ForeColor = SystemColors.WindowText;
            this.PrinterCombo.SetNormalForeColor(SystemColors.WindowText);
            this.PrinterCombo.SetDisabledForeColor(SystemColors.WindowText);
            this.PrinterCombo.FormattingEnabled = true;
            this.PrinterCombo.SetOwnerDrawEnabled(false);
            this.PrinterCombo.ItemHeight = 20;
            this.PrinterCombo.SetListOffset(0);
            this.PrinterCombo.Location = new Point(175, 212);
            this.PrinterCombo.Margin = new Padding(2);
            this.PrinterCombo.Name = StringTable.PrinterComboName();
            this.PrinterCombo.SetLeftOffset(0);
            this.PrinterCombo.SetWidthOffset(0);
            this.PrinterCombo.Size = new Size(288, 26);
            this.PrinterCombo.Sorted = true;
            this.PrinterCombo.TabIndex = 210;
            this.PrinterCombo.SetStoredText(StringTable.GetText4());
            this.PrinterLabel.SetAppendTitleSuffix(true);
            this.PrinterLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.PrinterLabel.Location = new Point(11, 215);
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
            this.TestButton.HeightOffset = 0;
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
            this.PreviewButton.HeightOffset = 0;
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
            this.AutoCloseCheck.SetEnabled(true);
            this.AutoCloseCheck.SetScaleTextEnabled(true);
            this.AutoCloseCheck.BackColor = SystemColors.Control;
            this.AutoCloseCheck.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.AutoCloseCheck.SetSavedIndex(0);
            this.AutoCloseCheck.Location = new Point(175, 250);
            this.AutoCloseCheck.Margin = new Padding(2);
            this.AutoCloseCheck.Name = StringTable.AutoCloseCheckName();
            this.AutoCloseCheck.SetUseAltHandlers(false);
            this.AutoCloseCheck.SetParentOffset(0);
            this.AutoCloseCheck.SetWidthOffset(0);
            this.AutoCloseCheck.Size = new Size(451, 22);
            this.AutoCloseCheck.TabIndex = 220;
            this.AutoCloseCheck.Text = StringTable.AutoCloseCheckText();
            this.AutoCloseCheck.SetStoredText(StringTable.GetText4());
            this.AutoCloseCheck.UseVisualStyleBackColor = false;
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
            this.VoucherTypeBox.SetCursorPosition(0);
            this.VoucherTypeBox.Location = new Point(175, 22);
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
            this.VoucherTypeLabel.Location = new Point(11, 25);
            this.VoucherTypeLabel.Margin = new Padding(2);
            this.VoucherTypeLabel.Name = StringTable.VoucherTypeLabelName();
            this.VoucherTypeLabel.SetLeftOffset(0);
            this.VoucherTypeLabel.SetWidthOffset(0);
            this.VoucherTypeLabel.Size = new Size(160, 22);
            this.VoucherTypeLabel.TabIndex = 225;
            this.VoucherTypeLabel.Text = StringTable.VoucherTypeLabelText();
            this.VoucherTypeLabel.SetHintText(StringTable.GetText4());
            base.Controls.Add((Control)this.VoucherTypeLabel);
            base.Controls.Add((Control)this.VoucherTypeBox);
            base.Controls.Add((Control)this.AutoCloseCheck);
            base.Controls.Add((Control)this.PreviewButton);
            base.Controls.Add((Control)this.PrinterCombo);
            base.Controls.Add((Control)this.PrinterLabel);
            base.Controls.Add((Control)this.LanguageCombo);
            base.Controls.Add((Control)this.LanguageLabel);
            base.Controls.Add((Control)this.EndVoucherDatePicker);
            base.Controls.Add((Control)this.EndVoucherDateLabel);
            base.Controls.Add((Control)this.StartVoucherDatePicker);
            base.Controls.Add((Control)this.StartVoucherDateLabel);
            base.Controls.Add((Control)this.EndVoucherNoBox);
            base.Controls.Add((Control)this.EndVoucherNoLabel);
            base.Controls.Add((Control)this.StartVoucherNoBox);
            base.Controls.Add((Control)this.StartVoucherNoLabel);
            base.Controls.Add((Control)this.ResetButton);
            base.Controls.Add((Control)this.PrintButton);
            base.Controls.Add((Control)this.TestButton);
            base.Name = StringTable.VoucherReportFormName();
            base.Padding = new Padding(9);
            this.WriteStoredOffsetY(200);
            this.Size = new Size(1232, 626);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// WithEvents-style property. The setter, locked on the instance by
        /// MethodImplOptions.Synchronized, detaches Button_Reset_Click from the previous button
        /// before storing the new one and attaching the handler there. As a result, replacing the
        /// control never leaves the handler on two buttons or on none.
        /// </summary>
        internal virtual ScalingButton ResetButton
        {
            get { return this._ResetButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The delegate is captured once so the same instance is removed from the old
                // button and added to the new one.
                EventHandler value2 = this.Button_Reset_Click;
                ScalingButton resetButton = this._ResetButton;
                // A null old value occurs on the first assignment from InitializeComponent, so
                // there is nothing to detach.
                if (resetButton != null)
                {
                    resetButton.Click -= value2;
                }
                this._ResetButton = value;
                resetButton = this._ResetButton;
                // Assigning null clears the field without hooking anything.
                if (resetButton != null)
                {
                    resetButton.Click += value2;
                }
            }
        }

        /// <summary>
        /// Same detach-then-attach pattern as ResetButton, wiring Button_Print_Click.
        /// </summary>
        internal virtual ScalingButton PrintButton
        {
            get { return this._PrintButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = this.Button_Print_Click;
                ScalingButton printButton = this._PrintButton;
                if (printButton != null)
                {
                    printButton.Click -= value2;
                }
                this._PrintButton = value;
                printButton = this._PrintButton;
                if (printButton != null)
                {
                    printButton.Click += value2;
                }
            }
        }

        /// <summary>
        /// Plain synchronized accessor with no event wiring. The same holds for the labels, the end
        /// date picker, the end number box, PrinterCombo, AutoCloseCheck and VoucherTypeBox.
        /// </summary>
        internal virtual StyledComboBox LanguageCombo
        {
            get { return this._LanguageCombo; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._LanguageCombo = value; }
        }

        internal virtual ScaledLabel LanguageLabel
        {
            get { return this._LanguageLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._LanguageLabel = value; }
        }

        internal virtual DateTextBox EndVoucherDatePicker
        {
            get { return this._EndVoucherDatePicker; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._EndVoucherDatePicker = value; }
        }

        internal virtual ScaledLabel EndVoucherDateLabel
        {
            get { return this._EndVoucherDateLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._EndVoucherDateLabel = value; }
        }

        /// <summary>
        /// Detach-then-attach property for the start date picker, wiring its Validated event to
        /// DateBox_StartVoucherDate_Validated.
        /// </summary>
        internal virtual DateTextBox StartVoucherDatePicker
        {
            get { return this._StartVoucherDatePicker; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = this.DateBox_StartVoucherDate_Validated;
                DateTextBox startVoucherDatePicker = this._StartVoucherDatePicker;
                if (startVoucherDatePicker != null)
                {
                    startVoucherDatePicker.Validated -= value2;
                }
                this._StartVoucherDatePicker = value;
                startVoucherDatePicker = this._StartVoucherDatePicker;
                if (startVoucherDatePicker != null)
                {
                    startVoucherDatePicker.Validated += value2;
                }
            }
        }

        internal virtual ScaledLabel StartVoucherDateLabel
        {
            get { return this._StartVoucherDateLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._StartVoucherDateLabel = value; }
        }

        internal virtual OverwriteTextBox EndVoucherNoBox
        {
            get { return this._EndVoucherNoBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._EndVoucherNoBox = value; }
        }

        internal virtual ScaledLabel EndVoucherNoLabel
        {
            get { return this._EndVoucherNoLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._EndVoucherNoLabel = value; }
        }

        /// <summary>
        /// Detach-then-attach property for the start number box, wiring its Validated event to
        /// TextBox_StartVoucherNo_Validated.
        /// </summary>
        internal virtual OverwriteTextBox StartVoucherNoBox
        {
            get { return this._StartVoucherNoBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = this.TextBox_StartVoucherNo_Validated;
                OverwriteTextBox startVoucherNoBox = this._StartVoucherNoBox;
                if (startVoucherNoBox != null)
                {
                    startVoucherNoBox.Validated -= value2;
                }
                this._StartVoucherNoBox = value;
                startVoucherNoBox = this._StartVoucherNoBox;
                if (startVoucherNoBox != null)
                {
                    startVoucherNoBox.Validated += value2;
                }
            }
        }

        internal virtual ScaledLabel StartVoucherNoLabel
        {
            get { return this._StartVoucherNoLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._StartVoucherNoLabel = value; }
        }

        internal virtual StyledComboBox PrinterCombo
        {
            get { return this._PrinterCombo; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._PrinterCombo = value; }
        }

        internal virtual ScaledLabel PrinterLabel
        {
            get { return this._PrinterLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._PrinterLabel = value; }
        }

        /// <summary>
        /// Detach-then-attach property wiring Button_Test_Click.
        /// </summary>
        internal virtual ScalingButton TestButton
        {
            get { return this._TestButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = this.Button_Test_Click;
                ScalingButton testButton = this._TestButton;
                if (testButton != null)
                {
                    testButton.Click -= value2;
                }
                this._TestButton = value;
                testButton = this._TestButton;
                if (testButton != null)
                {
                    testButton.Click += value2;
                }
            }
        }

        /// <summary>
        /// Detach-then-attach property wiring Button_Preview_Click.
        /// </summary>
        internal virtual ScalingButton PreviewButton
        {
            get { return this._PreviewButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = this.Button_Preview_Click;
                ScalingButton previewButton = this._PreviewButton;
                if (previewButton != null)
                {
                    previewButton.Click -= value2;
                }
                this._PreviewButton = value;
                previewButton = this._PreviewButton;
                if (previewButton != null)
                {
                    previewButton.Click += value2;
                }
            }
        }

        internal virtual ScalingCheckBox AutoCloseCheck
        {
            get { return this._AutoCloseCheck; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._AutoCloseCheck = value; }
        }

        internal virtual OverwriteTextBox VoucherTypeBox
        {
            get { return this._VoucherTypeBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._VoucherTypeBox = value; }
        }

        internal virtual ScaledLabel VoucherTypeLabel
        {
            get { return this._VoucherTypeLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._VoucherTypeLabel = value; }
        }

        /// <summary>
        /// Binds the page to its host tab and stores the range filter. oMainForm must not be null,
        /// because its Session is assigned immediately.
        /// </summary>
        public VoucherReportForm(CustomTabPage oMainForm, string SalesJournalVoucherNoRangeText)
        {
            // Load is hooked before the controls exist. The handler runs only once the control is
            // shown, after construction has finished.
            base.Load += this.UserControl_SalesJournalPrintDefine_Load;
            this.tabPage = null;
            // The controls must exist before anything touches the properties. Their setters also
            // attach the Click and Validated handlers here.
            this.InitializeComponent();
            this.tabPage = oMainForm;
            // Registers this control with the host tab, which lets the host route its command
            // flags back through OnSettingsApplied.
            this.tabPage.Session = this;
            // Kept unchanged for the control's lifetime and injected into every query built later.
            this.voucherRangeText = SalesJournalVoucherNoRangeText;
        }

        /// <summary>
        /// Print path. TaskKind.Idle is the action value the export methods treat as print, then
        /// close and delete the file.
        /// </summary>
        private void Button_Print_Click(object eventSender, EventArgs eventArgs)
        {
            this.ShowVoucherRangeForm(ProgressDialog.TaskKind.Idle);
        }

        /// <summary>
        /// Preview path. TaskKind.None is the action value the export methods treat as save and
        /// open the file with the shell.
        /// </summary>
        private void Button_Preview_Click(object eventSender, EventArgs eventArgs)
        {
            this.ShowVoucherRangeForm(ProgressDialog.TaskKind.None);
        }

        /// <summary>
        /// Runs one export inside a modal progress dialog, then clears the form and optionally
        /// closes the page. The request is read from the controls before the dialog opens, so edits
        /// made while it runs do not affect that export.
        /// </summary>
        private void ShowVoucherRangeForm(ProgressDialog.TaskKind aPrintAction)
        {
            VoucherPrintRequest bgf2 = this.BuildRequest();
            // BuildRequest leaves Action at its default, so it must be set here; the exports
            // branch on it at the end.
            bgf2.Action = aPrintAction;
            ProgressDialog progress = new ProgressDialog(this.tabPage.Title, aPrintAction, bgf2);
            // ExportToXlsx is registered as the work the dialog performs. Its signature takes the
            // request object, the dialog and a BackgroundWorker used for progress reports and
            // cancellation checks.
            progress.SetPredicate(new ProgressDialog.WorkerPredicate(this.ExportToXlsx));
            if (aPrintAction == ProgressDialog.TaskKind.Idle)
            {
                // Only printing needs a printer name, so previews leave the dialog's printer
                // unset.
                progress.SetPrinterName(this.PrinterCombo.Text);
            }
            // ShowDialog blocks until the dialog closes, which is why the reset and the auto-close
            // below happen only after the export has finished or been cancelled.
            progress.ShowDialog();
            this.Reset_SalesJournalPrintForm();
            // With auto-close on, menus are reset and the tab selected in the company desktop's
            // tab control is removed.
            if (this.AutoCloseCheck.Checked == true)
            {
                base.ResetMenus();
                MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
            }
        }

        /// <summary>
        /// Restores the default filter values without running anything.
        /// </summary>
        private void Button_Reset_Click(object sender, EventArgs e)
        {
            this.Reset_SalesJournalPrintForm();
        }

        /// <summary>
        /// Developer shortcut that runs the xlsx export synchronously on the UI thread, with no
        /// dialog and no worker. Because bw is null, the cancellation checks and progress reports
        /// are skipped. Action None makes the export open the saved file afterwards.
        /// </summary>
        private void Button_Test_Click(object sender, EventArgs e)
        {
            VoucherPrintRequest bgf2 = this.BuildRequest();
            bgf2.Action = ProgressDialog.TaskKind.None;
            this.ExportToXlsx(bgf2, null, null);
            this.Reset_SalesJournalPrintForm();
        }

        /// <summary>
        /// Keeps the date range ordered. When the end picker's IsoDate sorts before the start
        /// picker's under a binary (ordinal) string comparison, the start value is copied into the
        /// end picker. Equal dates are left as they are.
        /// </summary>
        private void DateBox_StartVoucherDate_Validated(object eventSender, EventArgs eventArgs)
        {
            if (Operators.CompareString(this.EndVoucherDatePicker.IsoDate, this.StartVoucherDatePicker.IsoDate, false) < 0)
            {
                this.EndVoucherDatePicker.CompactDate = this.StartVoucherDatePicker.IsoDate;
            }
        }

        /// <summary>
        /// Maps host command flags to the buttons: Slot2 resets, Slot3 previews and Slot4 prints,
        /// each through TryClick. Any other flag, including Slot5 enabled in SetEnableObject, is
        /// ignored here.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag oFormStatus)
        {
            switch (oFormStatus)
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
            }
        }

        /// <summary>
        /// Enables host commands Slot2 through Slot5. The Load handler calls it only after the
        /// permission check passes, so a page that fails the check never offers these commands.
        /// </summary>
        private void SetEnableObject()
        {
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot5, true);
        }

        /// <summary>
        /// Builds the query used by the interop export and loads its result into rowCursor.
        /// SchemaNode AR receives the data source and session, the main table and its alias, the
        /// column list, two join definitions, the filter string and a second column list.
        /// StartupChecks.ActiveStore.QueryTable then runs it for the request's language. The text
        /// pieces come from StringTable, and ActiveStore.TableColumn qualifies each column with its
        /// table.
        /// </summary>
        public void BuildPrintData(object SalesJournalVocherParameter, ProgressDialog UC_SalesJournalVoucherRange, BackgroundWorker bw)
        {
            VoucherPrintRequest bgf2 = (VoucherPrintRequest)SalesJournalVocherParameter;
            // detailJoin and headerJoin are filled first and then stored as AR's columns 0 and 1
            // through SetColumnAt.
            SchemaNode AR = new SchemaNode();
            ColumnDef detailJoin = new ColumnDef();
            ColumnDef headerJoin = new ColumnDef();
            // Reset is called before filling, so no values are left over in a freshly created
            // definition. detailJoin links the main table to the table named by CachedString999 on
            // the CachedString849 column, which has the same name on both sides.
            detailJoin.Reset();
            detailJoin.Name = StartupChecks.DataSource;
            detailJoin.Type = StartupChecks.SessionToken;
            detailJoin.Length = StringTable.JoinTable();
            detailJoin.Decimals = StringTable.CachedString999();
            detailJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            // headerJoin links the main table to the header table on two columns, CachedString847
            // and CachedString848, joined with the store's AND keyword. These are the same two
            // columns the exports read as voucher type and voucher number when grouping rows.
            headerJoin.Reset();
            headerJoin.Name = StartupChecks.DataSource;
            headerJoin.Type = StartupChecks.SessionToken;
            headerJoin.Length = StringTable.ReportKey();
            headerJoin.Decimals = StringTable.HeaderTable();
            string M = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.HeaderTable(), StringTable.CachedString847());
            M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.HeaderTable(), StringTable.CachedString848());
            headerJoin.Format = M;
            AR.Reset();
            AR.Title = StartupChecks.DataSource;
            AR.Description = StartupChecks.SessionToken;
            AR.Note = StringTable.DetailTable();
            AR.Label = StringTable.CachedString846();
            // The only flag difference from BuildPreviewData, which sets it to false.
            AR.Flagged = true;
            // Column list, joined with GetText37 between entries. It holds type, number, the date
            // column CachedString856 and the join key, then the two name columns of the joined
            // table, a header column shown only when IsSessionValid, description, remarks, the
            // CachedString369 and NumberColumn pair, and the amount column CachedString854, which
            // the exports split into debit or credit.
            string D = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.NameColumn());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.AltNameColumn());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.HeaderTable(), StringTable.CachedString227());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.DescriptionColumn());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.RemarksColumn());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.NumberColumn());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            AR.Name = D;
            AR.SetColumnAt(0, detailJoin);
            AR.SetColumnAt(1, headerJoin);
            // Every filter begins with the constructor's range text, escaped through EscapeValue,
            // compared against the header table's CachedString214 column. Every later condition is
            // appended after the store's AND keyword.
            M = StartupChecks.ActiveStore.TableColumn(StringTable.HeaderTable(), StringTable.CachedString214()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.voucherRangeText) + StringTable.CachedString216();
            // A type that is blank after trimming adds no condition. Otherwise the escaped type is
            // compared with the main table's type column, using the same fragments as the range
            // condition.
            if (bgf2.VoucherType.Trim().Length != 0)
            {
                M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(bgf2.VoucherType) + StringTable.CachedString216();
            }
            // The number range has three cases. A start number alone adds one condition built with
            // CachedString857, an end number alone adds one built with CachedString859, and both
            // add the two conditions joined by AND. The outer test guarantees that one branch
            // runs, so the AND appended at 816 is always followed by a condition.
            if (bgf2.StartVoucherNo.Trim().Length > 0 || bgf2.EndVoucherNo.Trim().Length > 0)
            {
                M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                if (bgf2.StartVoucherNo.Trim().Length > 0 && bgf2.EndVoucherNo.Trim().Length == 0)
                {
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(bgf2.StartVoucherNo) + StringTable.CachedString216();
                }
                else if (bgf2.StartVoucherNo.Trim().Length == 0 && bgf2.EndVoucherNo.Trim().Length > 0)
                {
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(bgf2.EndVoucherNo) + StringTable.CachedString216();
                }
                else if (bgf2.StartVoucherNo.Trim().Length > 0 && bgf2.EndVoucherNo.Trim().Length > 0)
                {
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(bgf2.StartVoucherNo) + StringTable.CachedString216();
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(bgf2.EndVoucherNo) + StringTable.CachedString216();
                }
            }
            // A date condition is added only when a date differs from the default that the
            // VoucherPrintRequest constructor assigns: GetCurrentCode for the start date and
            // GetConfiguredStamp for the end date. With both left at those values, the result is
            // not limited by date. The three branches mirror the number range, using the date
            // column CachedString856.
            if (Operators.CompareString(bgf2.StartVoucherDate, DateHelper.GetCurrentCode(), false) != 0 || Operators.CompareString(bgf2.EndVoucherDate, DateHelper.GetConfiguredStamp(), false) != 0)
            {
                M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                if (Operators.CompareString(bgf2.StartVoucherDate, DateHelper.GetCurrentCode(), false) != 0 && Operators.CompareString(bgf2.EndVoucherDate, DateHelper.GetConfiguredStamp(), false) == 0)
                {
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(bgf2.StartVoucherDate) + StringTable.CachedString216();
                }
                else if (Operators.CompareString(bgf2.StartVoucherDate, DateHelper.GetCurrentCode(), false) == 0 && Operators.CompareString(bgf2.EndVoucherDate, DateHelper.GetConfiguredStamp(), false) != 0)
                {
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(bgf2.EndVoucherDate) + StringTable.CachedString216();
                }
                else if (Operators.CompareString(bgf2.StartVoucherDate, DateHelper.GetCurrentCode(), false) != 0 && Operators.CompareString(bgf2.EndVoucherDate, DateHelper.GetConfiguredStamp(), false) != 0)
                {
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(bgf2.StartVoucherDate) + StringTable.CachedString216();
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(bgf2.EndVoucherDate) + StringTable.CachedString216();
                }
            }
            // The finished filter string is stored in Alias, ready for QueryTable.
            AR.Alias = M;
            // A second column list of type, number and CachedString305 is stored in Mapping. The
            // export loops treat any change of type or number as a new voucher, so the rows of one
            // voucher must arrive consecutively.
            string H = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
            H = H + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
            H = H + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
            AR.Mapping = H;
            AR.Destination = StringTable.QueryTarget();
            // Runs the query in the request's language and replaces rowCursor. Any cursor from an
            // earlier run is discarded.
            DataTable lSD = StartupChecks.ActiveStore.QueryTable(AR, bgf2.Language);
            this.rowCursor = new RowCursor(lSD);
        }

        /// <summary>
        /// Builds the same query as BuildPrintData, with two differences: Flagged is false, and the
        /// category and category-date columns are added because ExportToXlsx needs them for the
        /// stamp row. It returns false only when a worker already has cancellation pending after
        /// the query; otherwise, with a worker, it reports 10 percent and returns true.
        /// </summary>
        public bool BuildPreviewData(object SalesJournalVocherParameter, ProgressDialog UC_SalesJournalVoucherRange = null, BackgroundWorker bw = null)
        {
            VoucherPrintRequest bgf2 = (VoucherPrintRequest)SalesJournalVocherParameter;
            SchemaNode AR = new SchemaNode();
            ColumnDef detailJoin = new ColumnDef();
            ColumnDef headerJoin = new ColumnDef();
            detailJoin.Reset();
            detailJoin.Name = StartupChecks.DataSource;
            detailJoin.Type = StartupChecks.SessionToken;
            detailJoin.Length = StringTable.JoinTable();
            detailJoin.Decimals = StringTable.CachedString999();
            detailJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            headerJoin.Reset();
            headerJoin.Name = StartupChecks.DataSource;
            headerJoin.Type = StartupChecks.SessionToken;
            headerJoin.Length = StringTable.ReportKey();
            headerJoin.Decimals = StringTable.HeaderTable();
            string M = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.HeaderTable(), StringTable.CachedString847());
            M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.HeaderTable(), StringTable.CachedString848());
            headerJoin.Format = M;
            AR.Reset();
            AR.Title = StartupChecks.DataSource;
            AR.Description = StartupChecks.SessionToken;
            AR.Note = StringTable.DetailTable();
            AR.Label = StringTable.CachedString846();
            AR.Flagged = false;
            string D = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.NameColumn());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.AltNameColumn());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.HeaderTable(), StringTable.CachedString227());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.DescriptionColumn());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.RemarksColumn());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.NumberColumn());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            // The two extra columns are read as HAIKIKBN and nTorihikiCD in ExportToXlsx to choose
            // the stamp text.
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CategoryColumn());
            D = D + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CategoryDateColumn());
            AR.Name = D;
            AR.SetColumnAt(0, detailJoin);
            AR.SetColumnAt(1, headerJoin);
            M = StartupChecks.ActiveStore.TableColumn(StringTable.HeaderTable(), StringTable.CachedString214()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.voucherRangeText) + StringTable.CachedString216();
            if (bgf2.VoucherType.Trim().Length != 0)
            {
                M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(bgf2.VoucherType) + StringTable.CachedString216();
            }
            if (bgf2.StartVoucherNo.Trim().Length > 0 || bgf2.EndVoucherNo.Trim().Length > 0)
            {
                M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                if (bgf2.StartVoucherNo.Trim().Length > 0 && bgf2.EndVoucherNo.Trim().Length == 0)
                {
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(bgf2.StartVoucherNo) + StringTable.CachedString216();
                }
                else if (bgf2.StartVoucherNo.Trim().Length == 0 && bgf2.EndVoucherNo.Trim().Length > 0)
                {
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(bgf2.EndVoucherNo) + StringTable.CachedString216();
                }
                else if (bgf2.StartVoucherNo.Trim().Length > 0 && bgf2.EndVoucherNo.Trim().Length > 0)
                {
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(bgf2.StartVoucherNo) + StringTable.CachedString216();
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(bgf2.EndVoucherNo) + StringTable.CachedString216();
                }
            }
            if (Operators.CompareString(bgf2.StartVoucherDate, DateHelper.GetCurrentCode(), false) != 0 || Operators.CompareString(bgf2.EndVoucherDate, DateHelper.GetConfiguredStamp(), false) != 0)
            {
                M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                if (Operators.CompareString(bgf2.StartVoucherDate, DateHelper.GetCurrentCode(), false) != 0 && Operators.CompareString(bgf2.EndVoucherDate, DateHelper.GetConfiguredStamp(), false) == 0)
                {
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(bgf2.StartVoucherDate) + StringTable.CachedString216();
                }
                else if (Operators.CompareString(bgf2.StartVoucherDate, DateHelper.GetCurrentCode(), false) == 0 && Operators.CompareString(bgf2.EndVoucherDate, DateHelper.GetConfiguredStamp(), false) != 0)
                {
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(bgf2.EndVoucherDate) + StringTable.CachedString216();
                }
                else if (Operators.CompareString(bgf2.StartVoucherDate, DateHelper.GetCurrentCode(), false) != 0 && Operators.CompareString(bgf2.EndVoucherDate, DateHelper.GetConfiguredStamp(), false) != 0)
                {
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(bgf2.StartVoucherDate) + StringTable.CachedString216();
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    M = M + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(bgf2.EndVoucherDate) + StringTable.CachedString216();
                }
            }
            AR.Alias = M;
            string H = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
            H = H + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
            H = H + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
            AR.Mapping = H;
            AR.Destination = StringTable.QueryTarget();
            DataTable lSD = StartupChecks.ActiveStore.QueryTable(AR, bgf2.Language);
            this.rowCursor = new RowCursor(lSD);
            // The query itself is not interruptible. Cancellation is checked only once it has
            // returned, and without a worker the method always returns true.
            if (bw != null)
            {
                if (bw.CancellationPending == true)
                {
                    return false;
                }
                bw.ReportProgress(10);
            }
            return true;
        }

        /// <summary>
        /// Closes the current interop page. It acts when the caller forces it with PageBreak or
        /// Final, or when linesCount reaches 22; any other call, including Subtotal, does nothing.
        /// On closing it sets row heights, writes debit and credit SUM formulas over the page body,
        /// stores that total row in iRowNumbertanList for the next page's carry-forward, draws
        /// borders, and then moves the counters to the first row of the next page.
        /// </summary>
        public void OutputSalesJournalVoucherExcel_A4_AllHead(Excel.Application aXlApp, Excel.Worksheet aXlSheet, ref int LineCount, ref int SumLineCount, ref int linesCount, ref int aPageCount, ref int iRowNumbertanList, RowKind AExcelType)
        {
            bool flag = AExcelType == RowKind.PageBreak || AExcelType == RowKind.Final || linesCount == 22;
            if (flag == true)
            {
                // Rows SumLineCount+3 through SumLineCount+21 get height 13.2. For a page starting
                // at row 4, that is rows 7 to 25.
                string RowText = checked(SumLineCount + 3).ToString() + StringTable.CachedString237() + checked(SumLineCount + 21).ToString();
                ((Excel.Range)aXlSheet.Rows[RowText, Missing.Value]).Select();
                ((Excel.Range)aXlApp.Selection).RowHeight = 13.2;
                // The body runs from SumLineCount+3, just below the three header rows, down to the
                // row above LineCount. For a page starting at row 4 that closes on a full count,
                // LineCount is 25, so the sums cover rows 7 to 24 and land on row 25. On later
                // pages the first summed row is the carry-forward row, so the totals accumulate
                // across pages.
                aXlSheet.Range[StringTable.DebitColumn() + LineCount.ToString(), Missing.Value].Formula = StringTable.DebitSumPrefix() + checked(SumLineCount + 3).ToString() + StringTable.SumRangeSeparator() + checked(LineCount - 1).ToString() + StringTable.LoadString444();
                aXlSheet.Range[StringTable.CreditColumn() + LineCount.ToString(), Missing.Value].Formula = StringTable.CreditSumPrefix() + checked(SumLineCount + 3).ToString() + StringTable.RangeSeparator() + checked(LineCount - 1).ToString() + StringTable.LoadString444();
                // LastHead reads this row number when it writes the next page's carry-forward
                // formulas.
                iRowNumbertanList = LineCount;
                string LineText = StringTable.CachedString238() + checked(SumLineCount + 3).ToString() + StringTable.RangeSeparator() + checked(LineCount - 1).ToString();
                // The body gets continuous borders on most edges, then hairlines for the inner
                // horizontal lines, and the totals cells are boxed.
                RangeHelper.ApplyBorders(aXlApp, aXlSheet, LineText, Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);
                string Line_Text = StringTable.CachedString238() + checked(SumLineCount + 3).ToString() + StringTable.RangeSeparator() + checked(LineCount - 1).ToString();
                RangeHelper.ApplyBorders(aXlApp, aXlSheet, Line_Text, Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);
                RangeHelper.ApplyBorders(aXlApp, aXlSheet, StringTable.DebitColumn() + LineCount.ToString() + StringTable.RangeSeparator() + LineCount.ToString(), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);
                // Only the voucher's last page gets the extra double line on the totals row.
                if (AExcelType == RowKind.Final)
                {
                    RangeHelper.ApplyBorders(aXlApp, aXlSheet, StringTable.DebitColumn() + LineCount.ToString() + StringTable.RangeSeparator() + LineCount.ToString(), Excel.XlLineStyle.xlDouble, false, true, false, false, false, false);
                }
                // Within a page LineCount always equals SumLineCount + linesCount - 1, so adding
                // 23 - linesCount lands on SumLineCount + 22 whatever the fill level. Pages are
                // therefore 22 rows long: 4, 26, 48, which match the HPageBreaks ExportToExcel
                // adds.
                LineCount = checked(LineCount + 23 - linesCount);
                SumLineCount = LineCount;
                linesCount = 1;
                aPageCount = checked(aPageCount + 1);
            }
        }

        /// <summary>
        /// EPPlus counterpart of the interop page closer, with the page length taken from
        /// PageLinesCount instead of fixed at 20. It acts on PageBreak, Final or Subtotal, or when
        /// linesCount reaches PageLinesCount + 2. Subtotal skips the totals, and Final skips moving
        /// to the next page. PageLinesCount is passed by ref but only read.
        /// </summary>
        public void OutputSalesJournalVoucherExcel_A4_Add(ExcelWorksheet oWorksheet, VoucherPrintRequest SalesJournalVocherParameter, ref int PageLinesCount, ref int LineCount, ref int SumLineCount, ref int linesCount, ref int iRowSumtanList, ref int aPageCount, ref int iRowNumbertanList, RowKind AExcelType)
        {
            if (AExcelType == RowKind.PageBreak || AExcelType == RowKind.Final || AExcelType == RowKind.Subtotal || linesCount == checked(PageLinesCount + 2))
            {
                // Heights are set for the page's PageLinesCount + 2 rows, starting at
                // SumLineCount. With 20 lines and a page starting at row 4, that is rows 4 to 25.
                int iRowToTin = SumLineCount;
                int iRowFromTin = checked(SumLineCount + PageLinesCount + 1);
                for (int iRowCnt = iRowToTin; iRowCnt <= iRowFromTin; iRowCnt = checked(iRowCnt + 1))
                {
                    // The row named by iRowSumtanList is made 40 high for the stamp text, and all
                    // others are 13.25. Callers pass 0 except just before a stamp, and row 0 never
                    // falls in the range because pages start at row 4 or later.
                    if (iRowCnt == iRowSumtanList)
                    {
                        oWorksheet.Row(iRowCnt).Height = 40.0;
                    }
                    else
                    {
                        oWorksheet.Row(iRowCnt).Height = 13.25;
                    }
                }
                // Subtotal is used to move to a new page without totals, either to make room for
                // the signature block or to finish a voucher after its signature row.
                if (AExcelType != RowKind.Subtotal)
                {
                    // Same formulas as the interop version. For a page starting at row 4 and
                    // closed on a full count with 20 lines, the totals land on row 25 and sum rows
                    // 7 to 24.
                    oWorksheet.Cells[StringTable.DebitColumn() + LineCount.ToString()].Formula = StringTable.DebitSumPrefix() + checked(SumLineCount + 3).ToString() + StringTable.SumRangeSeparator() + checked(LineCount - 1).ToString() + StringTable.LoadString444();
                    oWorksheet.Cells[StringTable.CreditColumn() + LineCount.ToString()].Formula = StringTable.CreditSumPrefix() + checked(SumLineCount + 3).ToString() + StringTable.RangeSeparator() + checked(LineCount - 1).ToString() + StringTable.LoadString444();
                    iRowNumbertanList = LineCount;
                    ExcelCells.ApplyBorders(oWorksheet, StringTable.CachedString238() + checked(SumLineCount + 3).ToString() + StringTable.RangeSeparator() + checked(LineCount - 1).ToString(), ExcelBorderStyle.Thin, true, true, true, true, true, false);
                    ExcelCells.ApplyBorders(oWorksheet, StringTable.CachedString238() + checked(SumLineCount + 3).ToString() + StringTable.RangeSeparator() + checked(LineCount - 1).ToString(), ExcelBorderStyle.Hair, false, false, false, false, false, true);
                    ExcelCells.ApplyBorders(oWorksheet, StringTable.DebitColumn() + LineCount.ToString() + StringTable.RangeSeparator() + LineCount.ToString(), ExcelBorderStyle.Thin, true, true, true, true, true, true);
                    if (AExcelType == RowKind.Final)
                    {
                        ExcelCells.ApplyBorders(oWorksheet, StringTable.DebitColumn() + LineCount.ToString() + StringTable.RangeSeparator() + LineCount.ToString(), ExcelBorderStyle.Double, false, true, false, false, false, false);
                    }
                }
                // Final writes totals but stays on the page, so ExportToXlsx can still place the
                // signature and stamp rows below. Otherwise LineCount becomes SumLineCount +
                // PageLinesCount + 2: pages of 22 rows for 20 lines, or 52 rows for 50.
                if (AExcelType != RowKind.Final)
                {
                    LineCount = checked(LineCount + PageLinesCount + 3 - linesCount);
                    SumLineCount = LineCount;
                    linesCount = 1;
                    aPageCount = checked(aPageCount + 1);
                }
            }
        }

        /// <summary>
        /// Writes the interop page header, and only when linesCount is 1, that is, at a page start.
        /// When LineCount is above 1 it copies the template header block to the page's first row.
        /// It then writes the title with the current row's type and number, the formatted date and
        /// the page number, and moves down three rows. From page 2 onward it adds a carry-forward
        /// row whose debit and credit formulas point at the previous page's totals row and moves
        /// down two more rows, so the body starts at SumLineCount + 5.
        /// </summary>
        public void OutputSalesJournalVoucherExcel_A4_LastHead(Excel.Application aXlApp, Excel.Worksheet aXlSheet, VoucherPrintRequest SalesJournalVocherParameter, ref int LineCount, ref int linesCount, ref int aPageCount, ref int iRowNumbertanList)
        {
            if (linesCount == 1)
            {
                if (LineCount > 1)
                {
                    aXlSheet.Range[StringTable.HeaderTemplateRange(), Missing.Value].Select();
                    ((Excel.Range)aXlApp.Selection).Copy(Missing.Value);
                    aXlSheet.Range[StringTable.CachedString238() + LineCount.ToString(), Missing.Value].Select();
                    ((Excel._Worksheet)aXlApp.ActiveSheet).Paste(Missing.Value, Missing.Value);
                }
                string Formula;
                // The first page and later pages use different translation keys, in the language
                // of the request.
                if (aPageCount == 1)
                {
                    Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.FirstPageTitleKey(), SalesJournalVocherParameter.Language);
                }
                else
                {
                    Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.NextPageTitleKey(), SalesJournalVocherParameter.Language);
                }
                // The voucher placeholder becomes the trimmed type, CachedString249 and the
                // trimmed number, taken from the row rowCursor currently stands on.
                Formula = Formula.Replace(StringTable.VoucherPlaceholder(), this.rowCursor.GetString(StringTable.CachedString847()).Trim() + StringTable.CachedString249() + this.rowCursor.GetString(StringTable.CachedString848()).Trim());
                aXlSheet.Range[StringTable.CachedString238() + LineCount.ToString(), Missing.Value].Formula = Formula;
                Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.DateLineKey(), SalesJournalVocherParameter.Language);
                Formula = Formula.Replace(StringTable.DatePlaceholder(), DateHelper.FormatDate(this.rowCursor.GetString(StringTable.CachedString856()), StringTable.CachedString254()));
                aXlSheet.Range[StringTable.CachedString323() + LineCount.ToString(), Missing.Value].Formula = Formula;
                Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.PageLineKey(), SalesJournalVocherParameter.Language);
                Formula = Formula.Replace(StringTable.PagePlaceholder(), aPageCount.ToString());
                aXlSheet.Range[StringTable.CreditColumn() + LineCount.ToString(), Missing.Value].Formula = Formula;
                // Both counters move together, which keeps the LineCount = SumLineCount +
                // linesCount - 1 relation the page closer relies on.
                LineCount = checked(LineCount + 3);
                linesCount = checked(linesCount + 3);
                if (aPageCount > 1)
                {
                    // The carry-forward formulas refer to the row AllHead stored in
                    // iRowNumbertanList. The next totals row sums from this row, so the totals
                    // accumulate across pages.
                    aXlSheet.Range[StringTable.DebitColumn() + LineCount.ToString(), Missing.Value].Formula = StringTable.DebitCarryPrefix() + iRowNumbertanList.ToString();
                    aXlSheet.Range[StringTable.CreditColumn() + LineCount.ToString(), Missing.Value].Formula = StringTable.CreditCarryPrefix() + iRowNumbertanList.ToString();
                    LineCount = checked(LineCount + 2);
                    linesCount = checked(linesCount + 2);
                }
            }
        }

        /// <summary>
        /// EPPlus counterpart of LastHead. It writes values instead of formulas for the header
        /// texts, and adds a translated label beside the carry-forward amounts. FooterKind.Footer
        /// suppresses the carry-forward row; ExportToXlsx passes it when a page is opened only for
        /// the signature block.
        /// </summary>
        public void OutputSalesJournalVoucherExcel_A4_Last(ExcelWorksheet oWorksheet, VoucherPrintRequest SalesJournalVocherParameter, ref int LineCount, ref int linesCount, ref int aPageCount, ref int iRowNumbertanList, FooterKind AExcelHeadIndex)
        {
            if (linesCount == 1)
            {
                if (LineCount > 1)
                {
                    // Copies the template header block, cell formats included, from
                    // HeaderTemplateRange to the first row of the new page.
                    oWorksheet.Cells[StringTable.HeaderTemplateRange()].Copy((ExcelRangeBase)oWorksheet.Cells[StringTable.CachedString238() + LineCount.ToString()]);
                }
                string s;
                if (aPageCount == 1)
                {
                    s = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.FirstPageTitleKey(), SalesJournalVocherParameter.Language);
                }
                else
                {
                    s = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.NextPageTitleKey(), SalesJournalVocherParameter.Language);
                }
                s = s.Replace(StringTable.VoucherPlaceholder(), this.rowCursor.GetString(StringTable.CachedString847()).Trim() + StringTable.CachedString249() + this.rowCursor.GetString(StringTable.CachedString848()).Trim());
                oWorksheet.Cells[StringTable.CachedString238() + LineCount.ToString()].Value = s;
                s = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.DateLineKey(), SalesJournalVocherParameter.Language);
                s = s.Replace(StringTable.DatePlaceholder(), DateHelper.FormatDate(this.rowCursor.GetString(StringTable.CachedString856()), StringTable.CachedString254()));
                oWorksheet.Cells[StringTable.CachedString323() + LineCount.ToString()].Value = s;
                s = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.PageLineKey(), SalesJournalVocherParameter.Language);
                s = s.Replace(StringTable.PagePlaceholder(), aPageCount.ToString());
                oWorksheet.Cells[StringTable.CreditColumn() + LineCount.ToString()].Value = s;
                LineCount = checked(LineCount + 3);
                linesCount = checked(linesCount + 3);
                // A Footer page has only a header, a signature row and an optional stamp row, so
                // no carried amounts are written there.
                if (aPageCount > 1 && AExcelHeadIndex != FooterKind.Footer)
                {
                    oWorksheet.Cells[StringTable.DescriptionCell() + LineCount.ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.CarriedForwardKey(), SalesJournalVocherParameter.Language);
                    oWorksheet.Cells[StringTable.DebitColumn() + LineCount.ToString()].Formula = StringTable.DebitCarryPrefix() + iRowNumbertanList.ToString();
                    oWorksheet.Cells[StringTable.CreditColumn() + LineCount.ToString()].Formula = StringTable.CreditCarryPrefix() + iRowNumbertanList.ToString();
                    LineCount = checked(LineCount + 2);
                    linesCount = checked(linesCount + 2);
                }
            }
        }

        /// <summary>
        /// Splits text into display lines at most 40 width units wide. A character whose code is
        /// below 255 counts 1 unit; any other character counts 2. Text shorter than 20 characters
        /// is returned unchanged as a single element; otherwise every piece is trimmed. Cuts fall
        /// after the last space, comma, period, question mark, exclamation mark, closing
        /// parenthesis or character above code 255 seen since the previous cut; when there is none,
        /// the cut falls just before the character that overflowed.
        /// </summary>
        public string[] SeparationMultiUnicodeString(string Text)
        {
            // lCount is the width of the current, not yet emitted piece, and i is the index where
            // that piece starts.
            int lCount = 0;
            char[] lSeparators = new char[] { ' ', ',', '.', '?', '!', ')' };
            int i = 0;
            // lSplitPoint is the index of the last break candidate, and lPointCnt is the width
            // counted up to and including it. The starting value -1 lies below any start index, so
            // it reads as no candidate yet.
            int lSplitPoint = -1;
            int lPointCnt = 0;
            // Pieces are collected in a 256-slot buffer and resized to the real count before
            // return.
            string[] lArr = new string[256];
            int num = 0;
            string[] result;
            // Short text skips the width check entirely, even if it is wide. Nineteen characters
            // above code 255 would count 38 units, so the skip never produces an over-wide line.
            if (Text.Length < 20)
            {
                result = new string[]
                {
                    Text
                };
            }
            else
            {
                checked
                {
                    int num2 = Text.Length - 1;
                    for (int lTextPoint = 0; lTextPoint <= num2; lTextPoint++)
                    {
                        string LineText = Text.Substring(lTextPoint, 1);
                        // A character with code exactly 255 counts 2 units here, but at 1159 it is
                        // not treated as a break candidate.
                        if (Strings.AscW(LineText) < 255)
                        {
                            lCount++;
                        }
                        else
                        {
                            lCount += 2;
                        }
                        // On overflow, the text is cut at the last recorded split point. The width
                        // already used up to that point is subtracted, so the carried tail keeps
                        // its width. If no split point was seen since the last cut, the line is
                        // cut just before the current character.
                        if (lCount > 40)
                        {
                            // For example, with 45 letters and no separator, at index 40 the width
                            // reaches 41. Since no candidate exists, the cut goes at index 39: the
                            // first piece is 40 letters, the width drops to 1, and the last 5
                            // letters become the tail.
                            if (lSplitPoint < i)
                            {
                                lSplitPoint = lTextPoint - 1;
                                lPointCnt = lCount - (Strings.AscW(LineText) < 255 ? 1 : 2);
                            }
                            // The cut piece runs from i to lSplitPoint inclusive. Trimming can
                            // shorten it, but it never contains more than 40 units.
                            lArr[num] = Text.Substring(i, lSplitPoint - i + 1).Trim();
                            num++;
                            lCount -= lPointCnt;
                            i = lSplitPoint + 1;
                        }
                        // The candidate is recorded after the overflow test. A separator that
                        // itself overflows is therefore not used for that cut, but it can serve
                        // the next one, and lPointCnt then holds the width measured after the
                        // subtraction. For example, 25 characters above code 255 overflow at index
                        // 20 (width 42): the cut is after index 19, the width drops to 2, and
                        // index 20 becomes the next candidate.
                        if (Strings.AscW(LineText) > 255 || LineText.IndexOfAny(lSeparators) != -1)
                        {
                            lSplitPoint = lTextPoint;
                            lPointCnt = lCount;
                        }
                    }
                    // Every cut happens at or before the index just before the current character,
                    // so the tail always keeps at least one character. It is appended even when
                    // Trim leaves it empty.
                    if (i <= Text.Length)
                    {
                        lArr[num] = Text.Substring(i).Trim();
                        num++;
                    }
                    Array.Resize<string>(ref lArr, num);
                    result = lArr;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the report through Excel automation. It loads rows with BuildPrintData, writes a
        /// language-specific template to a file, fills it voucher by voucher on fixed 22-row pages,
        /// and then either saves and opens the file (Action None) or prints and deletes it (Action
        /// Idle). When the query returns no rows, Excel is closed without further output. It
        /// returns false only when cancellation is seen.
        /// </summary>
        public bool ExportToExcel(object SalesJournalVocherParameter, ProgressDialog SLForm = null, BackgroundWorker bw = null)
        {
            VoucherPrintRequest bgf2 = (VoucherPrintRequest)SalesJournalVocherParameter;
            string oPrintObjectFileFullSpec = null;
            // Excel is started before the query runs, so every early return must close it through
            // Close2.
            ProgressDialog.ExcelSession LXlAppCtrl = new ProgressDialog.ExcelSession();
            Excel.Application oXlApp = LXlAppCtrl.ExcelApp;
            this.BuildPrintData(RuntimeHelpers.GetObjectValue(SalesJournalVocherParameter), SLForm, bw);
            if (bw != null)
            {
                if (bw.CancellationPending == true)
                {
                    LXlAppCtrl.Close2();
                    return false;
                }
                bw.ReportProgress(10);
            }
            // Without a worker, as in a direct call, Excel is shown while it fills the sheet.
            if (bw == null)
            {
                oXlApp.Visible = true;
            }
            string get_Voucher = bgf2.Language;
            checked
            {
                // The template is chosen by language: CachedString320 uses GetBytes63,
                // CachedString291 uses GetBytes64, and CachedString290 uses GetBytes65. Each is
                // written to a file by SaveBytesToFile with LoadString609.
                if (Operators.CompareString(get_Voucher, StringTable.CachedString320(), false) != 0)
                {
                    if (Operators.CompareString(get_Voucher, StringTable.CachedString291(), false) == 0)
                    {
                        oPrintObjectFileFullSpec = Utilities.SaveBytesToFile(AppResources.GetBytes64(), StringTable.LoadString609(), null);
                    }
                    else if (Operators.CompareString(get_Voucher, StringTable.CachedString290(), false) == 0)
                    {
                        oPrintObjectFileFullSpec = Utilities.SaveBytesToFile(AppResources.GetBytes65(), StringTable.LoadString609(), null);
                    }
                }
                else
                {
                    oPrintObjectFileFullSpec = Utilities.SaveBytesToFile(AppResources.GetBytes63(), StringTable.LoadString609(), null);
                }
                Excel.Workbook oWorkbook = oXlApp.Workbooks.Open(oPrintObjectFileFullSpec);
                ((Excel._Workbook)oWorkbook).Activate();
                // The sheet is looked up by the name StringTable.ReportKey(), which is also the
                // translation key for the title.
                Excel.Worksheet oWorksheet = (Excel.Worksheet)oWorkbook.Sheets[StringTable.ReportKey()];
                ((Excel._Worksheet)oWorksheet).Activate();
                // Fixed header cells receive the first non-empty value for the language, the
                // translated title and AppConfig.ReportFormat twice.
                oWorksheet.Range[StringTable.CachedString877(), Missing.Value].Formula = AppHelpers.GetFirstNonEmptyValueOf(bgf2.Language);
                oWorksheet.Range[StringTable.TitleCell(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.ReportKey(), bgf2.Language);
                oWorksheet.Range[StringTable.FormatCell1(), Missing.Value].Formula = AppConfig.ReportFormat;
                oWorksheet.Range[StringTable.FormatCell2(), Missing.Value].Formula = AppConfig.ReportFormat;
                this.rowCursor.MoveFirst();
                // The report body starts at row 4. Each voucher then restarts its page numbering
                // at 1, takes the current row as its page start, and clears the stored totals row.
                int LineCountUp = 4;
                while (!this.rowCursor.IsEof())
                {
                    string VoucherType = this.rowCursor.GetString(StringTable.CachedString847());
                    string VoucherNo = this.rowCursor.GetString(StringTable.CachedString848());
                    int PageStartLine = LineCountUp;
                    int iRowNumbertanList = 0;
                    int LinesCount = 1;
                    int iPageCnt = 1;
                    // All consecutive rows with the same type and number form one voucher. The
                    // cursor advances only at 1284, so this loop ends at the first row of the next
                    // voucher or at the end of the data.
                    while (!this.rowCursor.IsEof() && Operators.CompareString(this.rowCursor.GetString(StringTable.CachedString847()), VoucherType, false) == 0 && Operators.CompareString(this.rowCursor.GetString(StringTable.CachedString848()), VoucherNo, false) == 0)
                    {
                        string VoucherRemarks = StringTable.GetText4();
                        if (this.rowCursor.GetString(StringTable.RemarksColumn()).Trim().Length != 0)
                        {
                            VoucherRemarks = StringTable.LoadString485() + this.rowCursor.GetString(StringTable.RemarksColumn()).Trim() + StringTable.RemarksSuffix();
                        }
                        // The remarks, when present, are wrapped with LoadString485 and
                        // RemarksSuffix. They are put in front of the description, and the
                        // combined text is split into lines of at most 40 width units.
                        string[] aString = this.SeparationMultiUnicodeString(VoucherRemarks + this.rowCursor.GetString(StringTable.DescriptionColumn()));
                        int iLoopMax = aString.Length - 1;
                        // i = -1 writes the row's main line, and i = 0 onward writes one wrapped
                        // text line each. A row with a description split into two pieces therefore
                        // uses three sheet rows.
                        for (int i = -1; i <= iLoopMax; i++)
                        {
                            // Before every line the current page is closed if it is full, and the
                            // header is written if a page has just started. This order lets a
                            // wrapped description run onto a new page.
                            this.OutputSalesJournalVoucherExcel_A4_AllHead(oXlApp, oWorksheet, ref LineCountUp, ref PageStartLine, ref LinesCount, ref iPageCnt, ref iRowNumbertanList, RowKind.Normal);
                            this.OutputSalesJournalVoucherExcel_A4_LastHead(oXlApp, oWorksheet, bgf2, ref LineCountUp, ref LinesCount, ref iPageCnt, ref iRowNumbertanList);
                            if (i == -1)
                            {
                                oWorksheet.Range[StringTable.CachedString238() + LineCountUp.ToString(), Missing.Value].Formula = this.rowCursor.GetString(StringTable.CachedString849());
                                oWorksheet.Range[StringTable.DescriptionCell() + LineCountUp.ToString(), Missing.Value].Formula = Utilities.SelectTextOrFallback(this.rowCursor.GetString(StringTable.NameColumn()), this.rowCursor.GetString(StringTable.AltNameColumn()), bgf2.Language);
                                if (StartupChecks.IsSessionValid)
                                {
                                    oWorksheet.Range[StringTable.CachedString306() + LineCountUp.ToString(), Missing.Value].Formula = this.rowCursor.GetString(StringTable.CachedString227());
                                }
                                else
                                {
                                    oWorksheet.Range[StringTable.CachedString306() + LineCountUp.ToString(), Missing.Value].Formula = StringTable.GetText4();
                                }
                                // When the CachedString369 column equals AppConfig.ReportFormat,
                                // the cell is left at the GetText4 text. Otherwise it shows the
                                // trimmed value followed by NumberColumn formatted with
                                // CachedString310.
                                if (Operators.CompareString(this.rowCursor.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) == 0)
                                {
                                    oWorksheet.Range[StringTable.CachedString323() + LineCountUp.ToString(), Missing.Value].Formula = StringTable.GetText4();
                                }
                                else
                                {
                                    oWorksheet.Range[StringTable.CachedString323() + LineCountUp.ToString(), Missing.Value].Formula = this.rowCursor.GetString(StringTable.CachedString369()).Trim() + this.rowCursor.GetDecimal(StringTable.NumberColumn()).ToString(StringTable.CachedString310());
                                }
                                // Zero and positive amounts go to the debit column. Negative
                                // amounts go to the credit column with their sign flipped, so -150
                                // appears as 150 under credit.
                                if (decimal.Compare(this.rowCursor.GetDecimal(StringTable.CachedString854()), 0m) >= 0)
                                {
                                    oWorksheet.Range[StringTable.DebitColumn() + LineCountUp.ToString(), Missing.Value].Formula = this.rowCursor.GetDecimal(StringTable.CachedString854());
                                    oWorksheet.Range[StringTable.CreditColumn() + LineCountUp.ToString(), Missing.Value].Formula = StringTable.GetText4();
                                }
                                else
                                {
                                    oWorksheet.Range[StringTable.DebitColumn() + LineCountUp.ToString(), Missing.Value].Formula = StringTable.GetText4();
                                    oWorksheet.Range[StringTable.CreditColumn() + LineCountUp.ToString(), Missing.Value].Formula = decimal.Multiply(decimal.MinusOne, this.rowCursor.GetDecimal(StringTable.CachedString854()));
                                }
                            }
                            else
                            {
                                oWorksheet.Range[StringTable.DescriptionCell() + LineCountUp.ToString(), Missing.Value].Formula = aString[i];
                            }
                            LineCountUp = LineCountUp + 1;
                            LinesCount = LinesCount + 1;
                        }
                        this.rowCursor.MoveNext();
                        // Between two rows of the same voucher, one spacer row is left while
                        // LinesCount is at most 20. Otherwise the page is closed early, so the
                        // next row starts a fresh page with a header and a carry-forward line.
                        if (!this.rowCursor.IsEof() && Operators.CompareString(this.rowCursor.GetString(StringTable.CachedString847()), VoucherType, false) == 0 && Operators.CompareString(this.rowCursor.GetString(StringTable.CachedString848()), VoucherNo, false) == 0)
                        {
                            if (LinesCount <= 20)
                            {
                                LineCountUp = LineCountUp + 1;
                                LinesCount = LinesCount + 1;
                            }
                            else
                            {
                                this.OutputSalesJournalVoucherExcel_A4_AllHead(oXlApp, oWorksheet, ref LineCountUp, ref PageStartLine, ref LinesCount, ref iPageCnt, ref iRowNumbertanList, RowKind.PageBreak);
                            }
                        }
                    }
                    // Final writes the voucher's last totals and, in this interop version, also
                    // moves to a new page, so every voucher starts on its own page.
                    this.OutputSalesJournalVoucherExcel_A4_AllHead(oXlApp, oWorksheet, ref LineCountUp, ref PageStartLine, ref LinesCount, ref iPageCnt, ref iRowNumbertanList, RowKind.Final);
                    if (bw != null)
                    {
                        if (bw.CancellationPending == true)
                        {
                            LXlAppCtrl.Close2();
                            return false;
                        }
                        // Progress maps the cursor position onto 10 to 100 percent; for example,
                        // position 30 of 60 reports 10 + 45 = 55. The division runs only inside
                        // the loop, so Count is at least 1 there.
                        bw.ReportProgress(10 + (int)Math.Round((double)this.rowCursor.Position() / (double)this.rowCursor.Count() * 90.0));
                    }
                }
                int hPageNginfo = LineCountUp - 1;
                // Breaks are placed above rows 26, 48, 70 and so on, matching the fixed 22-row
                // pages that start at row 4.
                for (int iHpageNginfo = 26; iHpageNginfo <= hPageNginfo; iHpageNginfo += 22)
                {
                    oWorksheet.HPageBreaks.Add(oWorksheet.Range[RangeHelper.CellReference(iHpageNginfo, 1), Missing.Value]);
                }
                // Without a valid session the header column written at 1252 stays unfilled. Three
                // columns are widened by 2 and a fourth is deleted from the sheet.
                if (!StartupChecks.IsSessionValid)
                {
                    string ColumnText = StringTable.FirstWidenedColumn();
                    ((Excel.Range)oWorksheet.Columns[ColumnText, Missing.Value]).Select();
                    ((Excel.Range)oXlApp.Selection).ColumnWidth = decimal.Add(Conversions.ToDecimal(((Excel.Range)oXlApp.Selection).ColumnWidth), 2m);
                    ColumnText = StringTable.SecondWidenedColumn();
                    ((Excel.Range)oWorksheet.Columns[ColumnText, Missing.Value]).Select();
                    ((Excel.Range)oXlApp.Selection).ColumnWidth = decimal.Add(Conversions.ToDecimal(((Excel.Range)oXlApp.Selection).ColumnWidth), 2m);
                    ColumnText = StringTable.ThirdWidenedColumn();
                    ((Excel.Range)oWorksheet.Columns[ColumnText, Missing.Value]).Select();
                    ((Excel.Range)oXlApp.Selection).ColumnWidth = decimal.Add(Conversions.ToDecimal(((Excel.Range)oXlApp.Selection).ColumnWidth), 2m);
                    ColumnText = StringTable.DeletedColumn();
                    ((Excel.Range)oWorksheet.Columns[ColumnText, Missing.Value]).Select();
                    ((Excel.Range)oXlApp.Selection).Delete(Missing.Value);
                }
                // No matching rows means no output: Excel is closed and the template file is left
                // unopened.
                if (this.rowCursor.Count() == 0)
                {
                    LXlAppCtrl.Close2();
                }
                else if (bgf2.Action == ProgressDialog.TaskKind.None)
                {
                    oWorksheet.Range[StringTable.HomeCell(), Missing.Value].Select();
                    // The workbook is saved and Excel closed before the shell opens the file, so
                    // the file is no longer held by this session when it is opened.
                    oWorkbook.Save();
                    oWorkbook.Close(Missing.Value, Missing.Value, Missing.Value);
                    LXlAppCtrl.Close2();
                    Process.Start(oPrintObjectFileFullSpec);
                    AppHelpers.LogEvent(oPrintObjectFileFullSpec);
                }
                else if (bgf2.Action == ProgressDialog.TaskKind.Idle)
                {
                    // Printing goes to Excel's active printer. The temporary file is deleted
                    // afterwards, and only then is Excel released.
                    oWorkbook.PrintOut(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    oWorkbook.Close(Missing.Value, Missing.Value, Missing.Value);
                    File.Delete(oPrintObjectFileFullSpec);
                    LXlAppCtrl.Close2();
                }
                if (bw != null)
                {
                    bw.ReportProgress(100);
                }
                return true;
            }
        }

        /// <summary>
        /// EPPlus version of the export and the one the buttons use. It walks vouchers the same way
        /// as ExportToExcel, but page length comes from PageLinesCount, and each voucher ends with
        /// a signature row and sometimes a large stamp row on the last rows of its page. Excel
        /// automation is started only for printing. It returns false when cancellation is seen and
        /// true otherwise, including when no rows matched.
        /// </summary>
        public bool ExportToXlsx(object SalesJournalVocherParameter, ProgressDialog SLForm = null, BackgroundWorker bw = null)
        {
            VoucherPrintRequest bgf2 = (VoucherPrintRequest)SalesJournalVocherParameter;
            string oPrintObjectFileFullSpec = null;
            ExcelPackage LPkg = null;
            ExcelWorkbook LWk = null;
            // Culture-specific TextInfo used at 1506 to title-case the category text on stamp
            // rows.
            TextInfo works = new CultureInfo(StringTable.TitleCaseCulture(), false).TextInfo;
            // The return value of BuildPreviewData is not used; cancellation is checked again just
            // below.
            this.BuildPreviewData(RuntimeHelpers.GetObjectValue(SalesJournalVocherParameter), SLForm, bw);
            checked
            {
                if (bw != null)
                {
                    if (bw.CancellationPending == true)
                    {
                        return false;
                    }
                    bw.ReportProgress(10);
                }
                int PageLinesCount;
                // Upgrade candidates get 50 body lines per page, and everyone else 20. This one
                // value drives row heights, spacer rules, signature placement and page breaks
                // below.
                if (StartupChecks.IsUpgradeCandidate)
                {
                    PageLinesCount = 50;
                }
                else
                {
                    PageLinesCount = 20;
                }
                // The template is chosen by language: CachedString291 uses GetBytes64,
                // CachedString290 uses GetBytes65, and any other value falls back to GetBytes63.
                string get_Voucher = bgf2.Language;
                if (Operators.CompareString(get_Voucher, StringTable.CachedString291(), false) != 0)
                {
                    if (Operators.CompareString(get_Voucher, StringTable.CachedString290(), false) == 0)
                    {
                        oPrintObjectFileFullSpec = Utilities.SaveBytesToFile(AppResources.GetBytes65(), StringTable.LoadString609(), null);
                    }
                    else
                    {
                        oPrintObjectFileFullSpec = Utilities.SaveBytesToFile(AppResources.GetBytes63(), StringTable.LoadString609(), null);
                    }
                }
                else
                {
                    oPrintObjectFileFullSpec = Utilities.SaveBytesToFile(AppResources.GetBytes64(), StringTable.LoadString609(), null);
                }
                // The package is opened on the saved template file, and LPkg.Save later writes the
                // finished sheet back to the same path.
                LPkg = new ExcelPackage(new FileInfo(oPrintObjectFileFullSpec));
                LWk = LPkg.Workbook;
                ExcelWorksheet oWorksheet = LWk.Worksheets[StringTable.ReportKey()];
                oWorksheet.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(bgf2.Language);
                oWorksheet.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.ReportKey(), bgf2.Language);
                oWorksheet.Cells[StringTable.FormatCell1()].Value = AppConfig.ReportFormat;
                oWorksheet.Cells[StringTable.FormatCell2()].Value = AppConfig.ReportFormat;
                this.rowCursor.MoveFirst();
                int LineCountUp = 4;
                while (!this.rowCursor.IsEof())
                {
                    string VoucherType = this.rowCursor.GetString(StringTable.CachedString847());
                    string VoucherNo = this.rowCursor.GetString(StringTable.CachedString848());
                    // The date and the two category values are captured from the voucher's first
                    // row. The stamp logic after the loop reads them, when the cursor has already
                    // moved past this voucher.
                    string VoucherDate = this.rowCursor.GetString(StringTable.CachedString856());
                    string HAIKIKBN = this.rowCursor.GetString(StringTable.CategoryColumn());
                    string nTorihikiCD = DateHelper.FormatCompactDate(this.rowCursor.GetDate(StringTable.CategoryDateColumn()));
                    int PageStartLine = LineCountUp;
                    int iRowNumbertanList = 0;
                    int LinesCount = 1;
                    int iPageCnt = 1;
                    int iRowSumtanList;
                    while (!this.rowCursor.IsEof() && Operators.CompareString(this.rowCursor.GetString(StringTable.CachedString847()), VoucherType, false) == 0 && Operators.CompareString(this.rowCursor.GetString(StringTable.CachedString848()), VoucherNo, false) == 0)
                    {
                        string VoucherRemarks = StringTable.GetText4();
                        if (this.rowCursor.GetString(StringTable.RemarksColumn()).Trim().Length != 0)
                        {
                            VoucherRemarks = StringTable.LoadString485() + this.rowCursor.GetString(StringTable.RemarksColumn()).Trim() + StringTable.RemarksSuffix();
                        }
                        string[] aString = this.SeparationMultiUnicodeString(VoucherRemarks + this.rowCursor.GetString(StringTable.DescriptionColumn()));
                        int iLoopMax = aString.Length - 1;
                        for (int i = -1; i <= iLoopMax; i++)
                        {
                            iRowSumtanList = 0;
                            // Before every line the page is closed if linesCount has reached
                            // PageLinesCount + 2, and the header is written if a page has just
                            // started. iRowSumtanList is reset to 0 before each call so that no
                            // row gets the stamp height.
                            this.OutputSalesJournalVoucherExcel_A4_Add(oWorksheet, bgf2, ref PageLinesCount, ref LineCountUp, ref PageStartLine, ref LinesCount, ref iRowSumtanList, ref iPageCnt, ref iRowNumbertanList, RowKind.Normal);
                            this.OutputSalesJournalVoucherExcel_A4_Last(oWorksheet, bgf2, ref LineCountUp, ref LinesCount, ref iPageCnt, ref iRowNumbertanList, FooterKind.Detail);
                            if (i == -1)
                            {
                                oWorksheet.Cells[StringTable.CachedString238() + LineCountUp.ToString()].Value = this.rowCursor.GetString(StringTable.CachedString849());
                                oWorksheet.Cells[StringTable.DescriptionCell() + LineCountUp.ToString()].Value = Utilities.SelectTextOrFallback(this.rowCursor.GetString(StringTable.NameColumn()), this.rowCursor.GetString(StringTable.AltNameColumn()), bgf2.Language);
                                if (StartupChecks.IsSessionValid)
                                {
                                    oWorksheet.Cells[StringTable.CachedString306() + LineCountUp.ToString()].Value = this.rowCursor.GetString(StringTable.CachedString227());
                                }
                                else
                                {
                                    oWorksheet.Cells[StringTable.CachedString306() + LineCountUp.ToString()].Value = StringTable.GetText4();
                                }
                                if (Operators.CompareString(this.rowCursor.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) == 0)
                                {
                                    oWorksheet.Cells[StringTable.CachedString323() + LineCountUp.ToString()].Value = StringTable.GetText4();
                                }
                                else
                                {
                                    oWorksheet.Cells[StringTable.CachedString323() + LineCountUp.ToString()].Value = this.rowCursor.GetString(StringTable.CachedString369()).Trim() + this.rowCursor.GetDecimal(StringTable.NumberColumn()).ToString(StringTable.CachedString310());
                                }
                                if (decimal.Compare(this.rowCursor.GetDecimal(StringTable.CachedString854()), 0m) >= 0)
                                {
                                    oWorksheet.Cells[StringTable.DebitColumn() + LineCountUp.ToString()].Value = this.rowCursor.GetDecimal(StringTable.CachedString854());
                                    oWorksheet.Cells[StringTable.CreditColumn() + LineCountUp.ToString()].Value = StringTable.GetText4();
                                }
                                else
                                {
                                    oWorksheet.Cells[StringTable.DebitColumn() + LineCountUp.ToString()].Value = StringTable.GetText4();
                                    oWorksheet.Cells[StringTable.CreditColumn() + LineCountUp.ToString()].Value = decimal.Multiply(decimal.MinusOne, this.rowCursor.GetDecimal(StringTable.CachedString854()));
                                }
                            }
                            else
                            {
                                oWorksheet.Cells[StringTable.DescriptionCell() + LineCountUp.ToString()].Value = aString[i];
                            }
                            LineCountUp = LineCountUp + 1;
                            LinesCount = LinesCount + 1;
                        }
                        this.rowCursor.MoveNext();
                        if (!this.rowCursor.IsEof() && Operators.CompareString(this.rowCursor.GetString(StringTable.CachedString847()), VoucherType, false) == 0 && Operators.CompareString(this.rowCursor.GetString(StringTable.CachedString848()), VoucherNo, false) == 0)
                        {
                            // Spacer rule as in the interop export, but against PageLinesCount.
                            // With 20 lines, a row that ends with LinesCount 21 forces a page
                            // break instead of a blank row.
                            if (LinesCount <= PageLinesCount)
                            {
                                LineCountUp = LineCountUp + 1;
                                LinesCount = LinesCount + 1;
                            }
                            else
                            {
                                iRowSumtanList = 0;
                                this.OutputSalesJournalVoucherExcel_A4_Add(oWorksheet, bgf2, ref PageLinesCount, ref LineCountUp, ref PageStartLine, ref LinesCount, ref iRowSumtanList, ref iPageCnt, ref iRowNumbertanList, RowKind.PageBreak);
                            }
                        }
                    }
                    iRowSumtanList = 0;
                    // Final writes the totals but stays on the page, so the signature block can
                    // follow on the same page when it fits.
                    this.OutputSalesJournalVoucherExcel_A4_Add(oWorksheet, bgf2, ref PageLinesCount, ref LineCountUp, ref PageStartLine, ref LinesCount, ref iRowSumtanList, ref iPageCnt, ref iRowNumbertanList, RowKind.Final);
                    // When LinesCount is at least PageLinesCount, fewer than two rows remain for
                    // the signature and stamp. A Subtotal call moves to a new page without totals,
                    // and Last with Footer writes that page's header without a carry-forward row.
                    if (LinesCount >= PageLinesCount)
                    {
                        iRowSumtanList = 0;
                        this.OutputSalesJournalVoucherExcel_A4_Add(oWorksheet, bgf2, ref PageLinesCount, ref LineCountUp, ref PageStartLine, ref LinesCount, ref iRowSumtanList, ref iPageCnt, ref iRowNumbertanList, RowKind.Subtotal);
                        this.OutputSalesJournalVoucherExcel_A4_Last(oWorksheet, bgf2, ref LineCountUp, ref LinesCount, ref iPageCnt, ref iRowNumbertanList, FooterKind.Footer);
                    }
                    // The voucher is padded so that LinesCount becomes PageLinesCount + 1, the
                    // second-last row of the page. With 20 lines and a page starting at row 4, the
                    // signature lands on row 24 and the stamp on row 25.
                    int LinesCountHuku = PageLinesCount + 1 - LinesCount;
                    LineCountUp = LineCountUp + LinesCountHuku;
                    LinesCount = LinesCount + LinesCountHuku;
                    // Two translated signature labels are placed on that row, left-aligned, with a
                    // thin border along the row.
                    oWorksheet.Cells[StringTable.CachedString238() + LineCountUp.ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.SignatureKey1(), bgf2.Language);
                    oWorksheet.Cells[StringTable.CachedString323() + LineCountUp.ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix(), StringTable.SignatureKey2(), bgf2.Language);
                    oWorksheet.Cells[StringTable.CachedString238() + LineCountUp.ToString()].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                    oWorksheet.Cells[StringTable.CachedString323() + LineCountUp.ToString()].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                    ExcelCells.ApplyBorders(oWorksheet, StringTable.CachedString238() + LineCountUp.ToString() + StringTable.RangeSeparator() + LineCountUp.ToString(), ExcelBorderStyle.Thin, true, false, false, false, false, false);
                    // The stamp is printed only for upgrade candidates whose voucher date sorts at
                    // or after StampStartDate, by ordinal string comparison.
                    if (StartupChecks.IsUpgradeCandidate && Operators.CompareString(VoucherDate, StringTable.StampStartDate(), false) >= 0)
                    {
                        // The category is lower-cased first so that ToTitleCase also changes words
                        // that were entirely upper case.
                        string strHaikiKbn = works.ToTitleCase(HAIKIKBN.ToLower());
                        string PrintVoucherKbn;
                        // Stamp text choice: CategoryValue1 gives StampText1 and CategoryValue2
                        // gives StampText2. Any other category gives StampText3 when both the
                        // voucher date is at or before StampEndDate and the compact category date
                        // is at or before StampCutoffDate, and StampText1 otherwise.
                        if (Operators.CompareString(HAIKIKBN, StringTable.CategoryValue1(), false) == 0)
                        {
                            PrintVoucherKbn = StringTable.StampText1();
                        }
                        else if (Operators.CompareString(HAIKIKBN, StringTable.CategoryValue2(), false) == 0)
                        {
                            PrintVoucherKbn = StringTable.StampText2();
                        }
                        else if (Operators.CompareString(VoucherDate, StringTable.StampEndDate(), false) <= 0 && Operators.CompareString(nTorihikiCD, StringTable.StampCutoffDate(), false) <= 0)
                        {
                            PrintVoucherKbn = StringTable.StampText3();
                        }
                        else
                        {
                            PrintVoucherKbn = StringTable.StampText1();
                        }
                        // The stamp row is the row after the signature, the last row of the page.
                        // Two merged blocks receive 24-point bold italic text in StampFontName:
                        // the title-cased category on the left and the chosen stamp text on the
                        // right.
                        oWorksheet.Cells[StringTable.CachedString238() + (LineCountUp + 1).ToString() + StringTable.StampMergeSeparator() + (LineCountUp + 1).ToString()].Merge = true;
                        oWorksheet.Cells[StringTable.CachedString238() + (LineCountUp + 1).ToString()].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                        oWorksheet.Cells[StringTable.CachedString238() + (LineCountUp + 1).ToString()].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        oWorksheet.Cells[StringTable.CachedString238() + (LineCountUp + 1).ToString()].Style.Numberformat.Format = StringTable.StampNumberFormat();
                        oWorksheet.Cells[StringTable.CachedString238() + (LineCountUp + 1).ToString()].Style.Font.Name = StringTable.StampFontName();
                        oWorksheet.Cells[StringTable.CachedString238() + (LineCountUp + 1).ToString()].Style.Font.Size = 24f;
                        oWorksheet.Cells[StringTable.CachedString238() + (LineCountUp + 1).ToString()].Style.Font.Bold = true;
                        oWorksheet.Cells[StringTable.CachedString238() + (LineCountUp + 1).ToString()].Style.Font.Italic = true;
                        oWorksheet.Cells[StringTable.CachedString238() + (LineCountUp + 1).ToString()].Value = strHaikiKbn;
                        oWorksheet.Cells[StringTable.CachedString323() + (LineCountUp + 1).ToString() + StringTable.RangeSeparator() + (LineCountUp + 1).ToString()].Merge = true;
                        oWorksheet.Cells[StringTable.CachedString323() + (LineCountUp + 1).ToString()].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                        oWorksheet.Cells[StringTable.CachedString323() + (LineCountUp + 1).ToString()].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        oWorksheet.Cells[StringTable.CachedString323() + (LineCountUp + 1).ToString()].Style.Numberformat.Format = StringTable.StampNumberFormat();
                        oWorksheet.Cells[StringTable.CachedString323() + (LineCountUp + 1).ToString()].Style.Font.Name = StringTable.StampFontName();
                        oWorksheet.Cells[StringTable.CachedString323() + (LineCountUp + 1).ToString()].Style.Font.Size = 24f;
                        oWorksheet.Cells[StringTable.CachedString323() + (LineCountUp + 1).ToString()].Style.Font.Bold = true;
                        oWorksheet.Cells[StringTable.CachedString323() + (LineCountUp + 1).ToString()].Style.Font.Italic = true;
                        oWorksheet.Cells[StringTable.CachedString323() + (LineCountUp + 1).ToString()].Value = PrintVoucherKbn;
                        // Marking the stamp row makes the following Subtotal call give it height
                        // 40. That call then moves to a fresh page, so the next voucher never
                        // shares this page.
                        iRowSumtanList = LineCountUp + 1;
                        this.OutputSalesJournalVoucherExcel_A4_Add(oWorksheet, bgf2, ref PageLinesCount, ref LineCountUp, ref PageStartLine, ref LinesCount, ref iRowSumtanList, ref iPageCnt, ref iRowNumbertanList, RowKind.Subtotal);
                    }
                    else
                    {
                        // Without a stamp the page still closes through Subtotal, and the next
                        // voucher starts on a fresh page.
                        iRowSumtanList = 0;
                        this.OutputSalesJournalVoucherExcel_A4_Add(oWorksheet, bgf2, ref PageLinesCount, ref LineCountUp, ref PageStartLine, ref LinesCount, ref iRowSumtanList, ref iPageCnt, ref iRowNumbertanList, RowKind.Subtotal);
                    }
                    if (bw != null)
                    {
                        if (bw.CancellationPending == true)
                        {
                            return false;
                        }
                        bw.ReportProgress(10 + (int)Math.Round((double)this.rowCursor.Position() / (double)this.rowCursor.Count() * 90.0));
                    }
                }
                // The last row of each page is marked as a break: row PageLinesCount + 5, then
                // every PageLinesCount + 2 rows. That gives rows 25, 47, 69 for 20 lines and rows
                // 55, 107 for 50.
                int iHpageStep = PageLinesCount + 2;
                int iHpageEnd = LineCountUp - 1;
                for (int iHpageNginfo = PageLinesCount + 6; iHpageNginfo <= iHpageEnd; iHpageNginfo += iHpageStep)
                {
                    oWorksheet.Row(iHpageNginfo - 1).PageBreak = true;
                }
                // The widths of columns 1, 2 and 4 are changed before column 3 is deleted, so the
                // indices refer to the template's original layout. The deleted column is the one
                // that stays unfilled without a valid session.
                if (!StartupChecks.IsSessionValid)
                {
                    oWorksheet.Column(1).Width = oWorksheet.Column(1).Width + 2.0;
                    oWorksheet.Column(2).Width = oWorksheet.Column(2).Width + 2.0;
                    oWorksheet.Column(4).Width = oWorksheet.Column(4).Width + 2.0;
                    oWorksheet.DeleteColumn(3);
                }
                // The print area follows the same session test, so the column removed above is
                // also left out of printing.
                if (!StartupChecks.IsSessionValid)
                {
                    oWorksheet.PrinterSettings.PrintArea = oWorksheet.Cells[StringTable.PrintAreaCompact()];
                }
                else
                {
                    oWorksheet.PrinterSettings.PrintArea = oWorksheet.Cells[StringTable.PrintAreaFull()];
                }
                oWorksheet.PrinterSettings.RepeatRows = new ExcelAddress(StringTable.RepeatRowsRange());
                // The file is written before it is opened or printed, because both paths work on
                // the file on disk.
                LPkg.Save();
                if (bgf2.Action == ProgressDialog.TaskKind.None)
                {
                    Process.Start(oPrintObjectFileFullSpec);
                    AppHelpers.LogEvent(oPrintObjectFileFullSpec);
                }
                else if (bgf2.Action == ProgressDialog.TaskKind.Idle)
                {
                    // Printing reopens the saved file in a separate Excel session, prints only the
                    // report sheet, deletes the file and then releases Excel.
                    ProgressDialog.ExcelSession LXlAppCtrl = new ProgressDialog.ExcelSession();
                    Excel.Application oXlApp = LXlAppCtrl.ExcelApp;
                    Excel.Workbook oWorkbook = oXlApp.Workbooks.Open(oPrintObjectFileFullSpec);
                    ((Excel._Workbook)oWorkbook).Activate();
                    Excel.Worksheet wSheet = (Excel.Worksheet)oWorkbook.Sheets[StringTable.ReportKey()];
                    ((Excel._Worksheet)wSheet).Activate();
                    wSheet.PrintOut(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    oWorkbook.Close(Missing.Value, Missing.Value, Missing.Value);
                    File.Delete(oPrintObjectFileFullSpec);
                    LXlAppCtrl.Close2();
                }
                if (bw != null)
                {
                    bw.ReportProgress(100);
                }
                return true;
            }
        }

        /// <summary>
        /// Copies a request back into the filter fields. Language, printer and action are not
        /// restored. The date pickers take the request's date strings through CompactDate.
        /// </summary>
        public void SetFieldsFromRequest(VoucherPrintRequest SalesJournalVocherParameter)
        {
            this.VoucherTypeBox.Text = SalesJournalVocherParameter.VoucherType;
            this.StartVoucherNoBox.Text = SalesJournalVocherParameter.StartVoucherNo;
            this.EndVoucherNoBox.Text = SalesJournalVocherParameter.EndVoucherNo;
            this.StartVoucherDatePicker.CompactDate = SalesJournalVocherParameter.StartVoucherDate;
            this.EndVoucherDatePicker.CompactDate = SalesJournalVocherParameter.EndVoucherDate;
        }

        /// <summary>
        /// Restores the default filters. Type and numbers are set to the StringTable.GetText4()
        /// text, and the date pickers reapply their DatePreset fill modes. Language goes back to
        /// the first entry and the printer to the default printer. Focus is then placed on the type
        /// box so the user can start a new run at once.
        /// </summary>
        private void Reset_SalesJournalPrintForm()
        {
            this.VoucherTypeBox.Text = StringTable.GetText4();
            this.StartVoucherNoBox.Text = StringTable.GetText4();
            this.EndVoucherNoBox.Text = StringTable.GetText4();
            this.StartVoucherDatePicker.ApplyFillMode();
            this.EndVoucherDatePicker.ApplyFillMode();
            ((ComboBox)this.LanguageCombo).SelectedIndex = 0;
            AppHelpers.SelectDefaultPrinter(this.PrinterCombo);
            this.VoucherTypeBox.Focus();
        }

        /// <summary>
        /// Checks permission for this page with the host tab's title. If the check fails, the menus
        /// are reset and the selected tab is removed before any control is filled. Otherwise
        /// commands are enabled, TestButton is hidden unless a debugger is attached, the language
        /// and printer lists are filled, auto-close is checked, and the fields are reset.
        /// </summary>
        private void UserControl_SalesJournalPrintDefine_Load(object eventSender, EventArgs eventArgs)
        {
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.PermissionKey1(), StringTable.PermissionKey2(), this.tabPage.Title, true, true))
            {
                base.ResetMenus();
                MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                return;
            }
            this.SetEnableObject();
            if (DataStore.DebuggerAttached == false)
            {
                this.TestButton.Visible = false;
            }
            // Both lists must be filled before the reset, which selects language index 0 and the
            // default printer from them.
            AppHelpers.FillChoicesWithOption(this.LanguageCombo, true);
            AppHelpers.LoadPrinterList(this.PrinterCombo);
            // Copies the page's background colour onto the checkbox, which the designer set to
            // SystemColors.Control.
            this.AutoCloseCheck.BackColor = this.BackColor;
            this.AutoCloseCheck.Checked = true;
            this.Reset_SalesJournalPrintForm();
        }

        /// <summary>
        /// Snapshots the current field values into a new request. Action stays at its default, so
        /// callers must set it before starting an export.
        /// </summary>
        public VoucherPrintRequest BuildRequest()
        {
            VoucherPrintRequest request = new VoucherPrintRequest();
            request.VoucherType = this.VoucherTypeBox.Text;
            request.StartVoucherNo = this.StartVoucherNoBox.Text;
            request.EndVoucherNo = this.EndVoucherNoBox.Text;
            // The pickers supply IsoDate strings. These are compared with the request defaults in
            // BuildPrintData and BuildPreviewData to decide whether a date condition is needed.
            request.StartVoucherDate = this.StartVoucherDatePicker.IsoDate;
            request.EndVoucherDate = this.EndVoucherDatePicker.IsoDate;
            // The selected index of the language combo is turned into the language value that
            // selects the template and the translations.
            request.Language = AppHelpers.GetModeLabelFor(((ComboBox)this.LanguageCombo).SelectedIndex, true);
            request.PrinterName = ((ComboBox)this.PrinterCombo).Text;
            return request;
        }

        /// <summary>
        /// Runs after the start number passes validation. An end number that is blank after
        /// trimming takes the start number, so a single number becomes a one-number range.
        /// </summary>
        private void TextBox_StartVoucherNo_Validated(object eventSender, EventArgs eventArgs)
        {
            if (this.EndVoucherNoBox.Text.Trim().Length == 0)
            {
                this.EndVoucherNoBox.Text = this.StartVoucherNoBox.Text;
            }
        }

        /// <summary>
        /// Data holder passed as an object through the progress dialog to the export methods. The
        /// two date defaults set by the constructor are exactly the values the query builders treat
        /// as no date filter.
        /// </summary>
        public class VoucherPrintRequest
        {
            public VoucherPrintRequest()
            {
                this.voucherType = StringTable.GetText4();
                this.startVoucherNo = StringTable.GetText4();
                this.endVoucherNo = StringTable.GetText4();
                // GetCurrentCode and GetConfiguredStamp must stay in step with the comparisons in
                // BuildPrintData and BuildPreviewData.
                this.startVoucherDate = DateHelper.GetCurrentCode();
                this.endVoucherDate = DateHelper.GetConfiguredStamp();
                // The default language is CachedString320, the value ExportToExcel maps to the
                // GetBytes63 template.
                this.language = StringTable.CachedString320();
                this.printerName = StringTable.GetText4();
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

            public string StartVoucherDate
            {
                get { return this.startVoucherDate; }
                set { this.startVoucherDate = value; }
            }

            public string EndVoucherDate
            {
                get { return this.endVoucherDate; }
                set { this.endVoucherDate = value; }
            }

            public string Language
            {
                get { return this.language; }
                set { this.language = value; }
            }

            public string PrinterName
            {
                get { return this.printerName; }
                set { this.printerName = value; }
            }

            public ProgressDialog.TaskKind Action
            {
                get { return this.action; }
                set { this.action = value; }
            }

            private string voucherType;
            private string startVoucherNo;
            private string endVoucherNo;
            private string startVoucherDate;
            private string endVoucherDate;
            private string language;
            private string printerName;
            private ProgressDialog.TaskKind action;
        }

        /// <summary>
        /// Tells the page closers why they are called. Normal closes a page only when it is full.
        /// PageBreak forces a close. Final writes the last totals, and only in the EPPlus closer
        /// stays on the page. Subtotal moves to a new page without totals in the EPPlus closer,
        /// while AllHead treats it like Normal.
        /// </summary>
        public enum RowKind
        {
            Normal = 0,
            PageBreak = 1,
            Final = 2,
            Subtotal = 3
        }

        /// <summary>
        /// Only Footer changes behaviour: it stops OutputSalesJournalVoucherExcel_A4_Last from
        /// writing the carry-forward row on a page opened for the signature block.
        /// </summary>
        public enum FooterKind
        {
            Detail = 0,
            Footer = 3
        }
    }
}
