/*
 * Builds an aged-balance Excel report for a range of accounts and either opens it or sends it to a
 * printer. The form's inputs are gathered into a ReportSettings object. WriteReportWorkbook then
 * runs, usually through a ProgressDialog worker. It first calls PrepareReportData, which builds
 * one grouped query and stores the resulting rows in the shared rowCursor field. The rows are
 * written into a copy of an embedded workbook template. The reportMode passed to the constructor
 * is read in ReportForm_Load, which sets accountType, amountSign, searchMode and partyKey. Every
 * later query and workbook relies on those four fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Reports2;
using Excel = Microsoft.Office.Interop.Excel;

namespace Branches
{
    /// <summary>
    /// Designer-generated form that hosts the report inputs inside a CustomTabPage and acts as that
    /// page's Session.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public class ReportForm : FileDropControl
    {
        /// <summary>
        /// Holds designer components that Dispose releases when the form is disposed.
        /// </summary>
        private IContainer components;

        private ScalingButton buttonReset;
        private ScalingButton buttonPrint;
        private ScalingButton buttonSearchEndCustCode;
        private OverwriteTextBox textBoxEndCustCode;
        private ScalingButton buttonSearchStartCustCode;
        private OverwriteTextBox textBoxStartCustCode;
        private ScalingButton buttonTest;
        private ScalingButton buttonPreview;

        /// <summary>
        /// The owning tab page: it supplies the title and the action flags, and it receives this
        /// form as its Session in the constructor.
        /// </summary>
        private CustomTabPage tabPage;
        /// <summary>
        /// Result rows of the last PrepareReportData call; WriteReportWorkbook reads it right
        /// afterwards, so the two calls must run in that order on the same instance.
        /// </summary>
        private RowCursor rowCursor;
        /// <summary>
        /// Account type filter set in ReportForm_Load from reportMode and inserted into the WHERE
        /// text of every query.
        /// </summary>
        private string accountType;
        /// <summary>
        /// Multiplier applied to every bucket amount written to the sheet: -1 in primary mode and
        /// +1 in secondary mode; it stays 0 if reportMode matches neither.
        /// </summary>
        private decimal amountSign;
        /// <summary>
        /// Mode string passed to the constructor; it selects the Load-time settings, the title key
        /// and the group choices queried in ResetInputs.
        /// </summary>
        private string reportMode;
        /// <summary>
        /// Search behaviour handed to AccountSearchForm; it is chosen per mode in ReportForm_Load.
        /// </summary>
        private AccountSearchForm.SearchMode searchMode;
        /// <summary>
        /// Translation key for the party word that replaces PartyPlaceholder in labels and column
        /// headers.
        /// </summary>
        private string partyKey;

        /// <summary>
        /// Releases the designer components only when disposing is true; the finally block makes
        /// base.Dispose run even if that release throws.
        /// </summary>
        [DebuggerNonUserCode]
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
        /// Creates and lays out every control. Each assignment goes through the matching property,
        /// so the setters below attach the Click, KeyPress and Validated handlers as each control
        /// is created. Layout is suspended while the controls are configured and resumed once all
        /// of them have been added.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.ButtonReset = new ScalingButton();
            this.ButtonPrint = new ScalingButton();
            this.ComboBoxLanguage = new StyledComboBox();
            this.LabelLanguage = new ScaledLabel();
            this.ButtonSearchEndCustCode = new ScalingButton();
            this.TextBoxEndCustCode = new OverwriteTextBox();
            this.LabelEndCustCode = new ScaledLabel();
            this.ButtonSearchStartCustCode = new ScalingButton();
            this.TextBoxStartCustCode = new OverwriteTextBox();
            this.LabelStartCustCode = new ScaledLabel();
            this.DateBoxReportDate = new DateTextBox();
            this.LabelReportDate = new ScaledLabel();
            this.ComboBoxPrinter = new StyledComboBox();
            this.LabelPrinter = new ScaledLabel();
            this.ButtonTest = new ScalingButton();
            this.ButtonPreview = new ScalingButton();
            this.DateBoxEndInvoiceDate = new DateTextBox();
            this.LabelEndInvoiceDate = new ScaledLabel();
            this.DateBoxStartInvoiceDate = new DateTextBox();
            this.LabelStartInvoiceDate = new ScaledLabel();
            this.ComboBoxGroup3 = new StyledComboBox();
            this.LabelGroup3 = new ScaledLabel();
            this.ComboBoxGroup2 = new StyledComboBox();
            this.LabelGroup2 = new ScaledLabel();
            this.ComboBoxGroup1 = new StyledComboBox();
            this.LabelGroup1 = new ScaledLabel();
            this.ComboBoxCurrency = new StyledComboBox();
            this.LabelCurrency = new ScaledLabel();
            this.SuspendLayout();
            //
            // ButtonReset
            //
            this.ButtonReset.Armed = true;
            this.ButtonReset.ScalingEnabled = true;
            this.ButtonReset.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.ButtonReset.HeightOffset = 0;
            this.ButtonReset.Location = new Point(11, 591);
            this.ButtonReset.Margin = new Padding(2, 28, 2, 2);
            this.ButtonReset.Name = StringTable.ButtonResetName();
            this.ButtonReset.LeftOffset = 0;
            this.ButtonReset.WidthOffset = 0;
            this.ButtonReset.Size = new Size(110, 24);
            this.ButtonReset.TabIndex = 190;
            this.ButtonReset.TabStop = false;
            this.ButtonReset.Text = StringTable.ButtonResetText();
            this.ButtonReset.ToolTipText = StringTable.GetText4();
            this.ButtonReset.UseVisualStyleBackColor = true;
            //
            // ButtonPrint
            //
            this.ButtonPrint.Armed = true;
            this.ButtonPrint.ScalingEnabled = true;
            this.ButtonPrint.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.ButtonPrint.HeightOffset = 0;
            this.ButtonPrint.Location = new Point(239, 591);
            this.ButtonPrint.Margin = new Padding(2, 28, 2, 2);
            this.ButtonPrint.Name = StringTable.ButtonPrintName();
            this.ButtonPrint.LeftOffset = 0;
            this.ButtonPrint.WidthOffset = 0;
            this.ButtonPrint.Size = new Size(110, 24);
            this.ButtonPrint.TabIndex = 189;
            this.ButtonPrint.TabStop = false;
            this.ButtonPrint.Text = StringTable.ButtonPrintText();
            this.ButtonPrint.ToolTipText = StringTable.GetText4();
            this.ButtonPrint.UseVisualStyleBackColor = true;
            //
            // ComboBoxLanguage
            //
            this.ComboBoxLanguage.SetEnabled(true);
            this.ComboBoxLanguage.BackColor = SystemColors.Window;
            this.ComboBoxLanguage.SetNormalBackColor(SystemColors.Window);
            this.ComboBoxLanguage.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.ComboBoxLanguage.DrawMode = DrawMode.OwnerDrawVariable;
            this.ComboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxLanguage.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ComboBoxLanguage.ForeColor = SystemColors.WindowText;
            this.ComboBoxLanguage.SetNormalForeColor(SystemColors.WindowText);
            this.ComboBoxLanguage.SetDisabledForeColor(SystemColors.WindowText);
            this.ComboBoxLanguage.FormattingEnabled = true;
            this.ComboBoxLanguage.SetOwnerDrawEnabled(false);
            this.ComboBoxLanguage.ItemHeight = 20;
            this.ComboBoxLanguage.SetListOffset(0);
            this.ComboBoxLanguage.Location = new Point(175, 322);
            this.ComboBoxLanguage.Margin = new Padding(2);
            this.ComboBoxLanguage.Name = StringTable.ComboBoxLanguageName();
            this.ComboBoxLanguage.SetLeftOffset(0);
            this.ComboBoxLanguage.SetWidthOffset(0);
            this.ComboBoxLanguage.Size = new Size(146, 26);
            this.ComboBoxLanguage.TabIndex = 208;
            this.ComboBoxLanguage.SetStoredText(StringTable.GetText4());
            //
            // LabelLanguage
            //
            this.LabelLanguage.SetAppendTitleSuffix(true);
            this.LabelLanguage.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LabelLanguage.Location = new Point(11, 325);
            this.LabelLanguage.Margin = new Padding(2);
            this.LabelLanguage.Name = StringTable.LabelLanguageName();
            this.LabelLanguage.SetLeftOffset(0);
            this.LabelLanguage.SetWidthOffset(0);
            this.LabelLanguage.Size = new Size(160, 22);
            this.LabelLanguage.TabIndex = 207;
            this.LabelLanguage.Text = StringTable.LabelLanguageText();
            this.LabelLanguage.SetHintText(StringTable.GetText4());
            //
            // ButtonSearchEndCustCode
            //
            this.ButtonSearchEndCustCode.Armed = true;
            this.ButtonSearchEndCustCode.ScalingEnabled = true;
            this.ButtonSearchEndCustCode.BackColor = Color.Transparent;
            this.ButtonSearchEndCustCode.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.ButtonSearchEndCustCode.Image = AppResources.GetBitmap81();
            this.ButtonSearchEndCustCode.HeightOffset = 0;
            this.ButtonSearchEndCustCode.Location = new Point(299, 84);
            this.ButtonSearchEndCustCode.Margin = new Padding(2);
            this.ButtonSearchEndCustCode.Name = StringTable.ButtonSearchEndCustCodeName();
            this.ButtonSearchEndCustCode.LeftOffset = 0;
            this.ButtonSearchEndCustCode.WidthOffset = 0;
            this.ButtonSearchEndCustCode.Size = new Size(22, 22);
            this.ButtonSearchEndCustCode.TabIndex = 206;
            this.ButtonSearchEndCustCode.TabStop = false;
            this.ButtonSearchEndCustCode.ToolTipText = StringTable.GetText4();
            this.ButtonSearchEndCustCode.UseVisualStyleBackColor = true;
            //
            // TextBoxEndCustCode
            //
            this.TextBoxEndCustCode.SetEditable(true);
            this.TextBoxEndCustCode.BackColor = SystemColors.Window;
            this.TextBoxEndCustCode.SetDefaultBackColor(SystemColors.Window);
            this.TextBoxEndCustCode.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            this.TextBoxEndCustCode.CharacterCasing = CharacterCasing.Upper;
            this.TextBoxEndCustCode.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.TextBoxEndCustCode.ForeColor = SystemColors.WindowText;
            this.TextBoxEndCustCode.SetDefaultForeColor(SystemColors.WindowText);
            this.TextBoxEndCustCode.SetReadOnlyForeColor(SystemColors.WindowText);
            this.TextBoxEndCustCode.SetChangedSinceEnter(false);
            this.TextBoxEndCustCode.SetCursorPosition(0);
            this.TextBoxEndCustCode.Location = new Point(175, 84);
            this.TextBoxEndCustCode.Margin = new Padding(2);
            this.TextBoxEndCustCode.MaxLength = 12;
            this.TextBoxEndCustCode.Name = StringTable.TextBoxEndCustCodeName();
            this.TextBoxEndCustCode.SetLastSelectionStart(0);
            this.TextBoxEndCustCode.SetLastSelectionLength(0);
            this.TextBoxEndCustCode.Size = new Size(120, 22);
            this.TextBoxEndCustCode.TabIndex = 205;
            this.TextBoxEndCustCode.SetStoredTag(StringTable.GetText4());
            this.TextBoxEndCustCode.WordWrap = false;
            //
            // LabelEndCustCode
            //
            this.LabelEndCustCode.SetAppendTitleSuffix(true);
            this.LabelEndCustCode.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LabelEndCustCode.Location = new Point(11, 87);
            this.LabelEndCustCode.Margin = new Padding(2);
            this.LabelEndCustCode.Name = StringTable.LabelEndCustCodeName();
            this.LabelEndCustCode.SetLeftOffset(0);
            this.LabelEndCustCode.SetWidthOffset(0);
            this.LabelEndCustCode.Size = new Size(160, 22);
            this.LabelEndCustCode.TabIndex = 204;
            this.LabelEndCustCode.Text = StringTable.LabelEndCustCodeText();
            this.LabelEndCustCode.SetHintText(StringTable.GetText4());
            //
            // ButtonSearchStartCustCode
            //
            this.ButtonSearchStartCustCode.Armed = true;
            this.ButtonSearchStartCustCode.ScalingEnabled = true;
            this.ButtonSearchStartCustCode.BackColor = Color.Transparent;
            this.ButtonSearchStartCustCode.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.ButtonSearchStartCustCode.Image = AppResources.GetBitmap81();
            this.ButtonSearchStartCustCode.HeightOffset = 0;
            this.ButtonSearchStartCustCode.Location = new Point(299, 58);
            this.ButtonSearchStartCustCode.Margin = new Padding(2);
            this.ButtonSearchStartCustCode.Name = StringTable.ButtonSearchStartCustCodeName();
            this.ButtonSearchStartCustCode.LeftOffset = 0;
            this.ButtonSearchStartCustCode.WidthOffset = 0;
            this.ButtonSearchStartCustCode.Size = new Size(22, 22);
            this.ButtonSearchStartCustCode.TabIndex = 203;
            this.ButtonSearchStartCustCode.TabStop = false;
            this.ButtonSearchStartCustCode.ToolTipText = StringTable.GetText4();
            this.ButtonSearchStartCustCode.UseVisualStyleBackColor = true;
            //
            // TextBoxStartCustCode
            //
            this.TextBoxStartCustCode.SetEditable(true);
            this.TextBoxStartCustCode.BackColor = SystemColors.Window;
            this.TextBoxStartCustCode.SetDefaultBackColor(SystemColors.Window);
            this.TextBoxStartCustCode.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            this.TextBoxStartCustCode.CharacterCasing = CharacterCasing.Upper;
            this.TextBoxStartCustCode.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.TextBoxStartCustCode.ForeColor = SystemColors.WindowText;
            this.TextBoxStartCustCode.SetDefaultForeColor(SystemColors.WindowText);
            this.TextBoxStartCustCode.SetReadOnlyForeColor(SystemColors.WindowText);
            this.TextBoxStartCustCode.SetChangedSinceEnter(false);
            this.TextBoxStartCustCode.SetCursorPosition(0);
            this.TextBoxStartCustCode.Location = new Point(175, 58);
            this.TextBoxStartCustCode.Margin = new Padding(2);
            this.TextBoxStartCustCode.MaxLength = 12;
            this.TextBoxStartCustCode.Name = StringTable.TextBoxStartCustCodeName();
            this.TextBoxStartCustCode.SetLastSelectionStart(0);
            this.TextBoxStartCustCode.SetLastSelectionLength(0);
            this.TextBoxStartCustCode.Size = new Size(120, 22);
            this.TextBoxStartCustCode.TabIndex = 202;
            this.TextBoxStartCustCode.SetStoredTag(StringTable.GetText4());
            this.TextBoxStartCustCode.WordWrap = false;
            //
            // LabelStartCustCode
            //
            this.LabelStartCustCode.SetAppendTitleSuffix(true);
            this.LabelStartCustCode.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LabelStartCustCode.Location = new Point(11, 61);
            this.LabelStartCustCode.Margin = new Padding(2);
            this.LabelStartCustCode.Name = StringTable.LabelStartCustCodeName();
            this.LabelStartCustCode.SetLeftOffset(0);
            this.LabelStartCustCode.SetWidthOffset(0);
            this.LabelStartCustCode.Size = new Size(160, 22);
            this.LabelStartCustCode.TabIndex = 201;
            this.LabelStartCustCode.Text = StringTable.LabelStartCustCodeText();
            this.LabelStartCustCode.SetHintText(StringTable.GetText4());
            //
            // DateBoxReportDate
            //
            this.DateBoxReportDate.UseDateMask = false;
            this.DateBoxReportDate.ControlEnabled = true;
            this.DateBoxReportDate.BackColor = SystemColors.Window;
            this.DateBoxReportDate.EnabledBackColor = SystemColors.Window;
            this.DateBoxReportDate.DisabledBackColor = Color.FromArgb(255, 255, 208);
            this.DateBoxReportDate.FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
            this.DateBoxReportDate.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.DateBoxReportDate.ForeColor = SystemColors.WindowText;
            this.DateBoxReportDate.EnabledForeColor = SystemColors.WindowText;
            this.DateBoxReportDate.DisabledForeColor = SystemColors.WindowText;
            this.DateBoxReportDate.DateValue = new DateTime(0L);
            this.DateBoxReportDate.SelectOnEnter = false;
            this.DateBoxReportDate.CursorState = 0;
            this.DateBoxReportDate.Location = new Point(175, 22);
            this.DateBoxReportDate.Margin = new Padding(2);
            this.DateBoxReportDate.MaxLength = 10;
            this.DateBoxReportDate.Name = StringTable.DateBoxReportDateName();
            this.DateBoxReportDate.CompactDate = StringTable.GetText4();
            this.DateBoxReportDate.LeftInset = 0;
            this.DateBoxReportDate.WidthInset = 0;
            this.DateBoxReportDate.Size = new Size(100, 22);
            this.DateBoxReportDate.TabIndex = 200;
            this.DateBoxReportDate.Text = StringTable.CachedString260();
            this.DateBoxReportDate.PlaceholderText = StringTable.GetText4();
            this.DateBoxReportDate.WordWrap = false;
            //
            // LabelReportDate
            //
            this.LabelReportDate.SetAppendTitleSuffix(true);
            this.LabelReportDate.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LabelReportDate.Location = new Point(11, 25);
            this.LabelReportDate.Margin = new Padding(2);
            this.LabelReportDate.Name = StringTable.LabelReportDateName();
            this.LabelReportDate.SetLeftOffset(0);
            this.LabelReportDate.SetWidthOffset(0);
            this.LabelReportDate.Size = new Size(157, 22);
            this.LabelReportDate.TabIndex = 199;
            this.LabelReportDate.Text = StringTable.LabelReportDateText();
            this.LabelReportDate.SetHintText(StringTable.GetText4());
            //
            // ComboBoxPrinter
            //
            this.ComboBoxPrinter.SetEnabled(true);
            this.ComboBoxPrinter.BackColor = SystemColors.Window;
            this.ComboBoxPrinter.SetNormalBackColor(SystemColors.Window);
            this.ComboBoxPrinter.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.ComboBoxPrinter.DrawMode = DrawMode.OwnerDrawVariable;
            this.ComboBoxPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxPrinter.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ComboBoxPrinter.ForeColor = SystemColors.WindowText;
            this.ComboBoxPrinter.SetNormalForeColor(SystemColors.WindowText);
            this.ComboBoxPrinter.SetDisabledForeColor(SystemColors.WindowText);
            this.ComboBoxPrinter.FormattingEnabled = true;
            this.ComboBoxPrinter.SetOwnerDrawEnabled(false);
            this.ComboBoxPrinter.ItemHeight = 20;
            this.ComboBoxPrinter.SetListOffset(0);
            this.ComboBoxPrinter.Location = new Point(175, 352);
            this.ComboBoxPrinter.Margin = new Padding(2);
            this.ComboBoxPrinter.Name = StringTable.ComboBoxPrinterName();
            this.ComboBoxPrinter.SetLeftOffset(0);
            this.ComboBoxPrinter.SetWidthOffset(0);
            this.ComboBoxPrinter.Size = new Size(288, 26);
            this.ComboBoxPrinter.Sorted = true;
            this.ComboBoxPrinter.TabIndex = 210;
            this.ComboBoxPrinter.SetStoredText(StringTable.GetText4());
            //
            // LabelPrinter
            //
            this.LabelPrinter.SetAppendTitleSuffix(true);
            this.LabelPrinter.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LabelPrinter.Location = new Point(11, 355);
            this.LabelPrinter.Margin = new Padding(2);
            this.LabelPrinter.Name = StringTable.LabelPrinterName();
            this.LabelPrinter.SetLeftOffset(0);
            this.LabelPrinter.SetWidthOffset(0);
            this.LabelPrinter.Size = new Size(160, 22);
            this.LabelPrinter.TabIndex = 209;
            this.LabelPrinter.Text = StringTable.LabelPrinterText();
            this.LabelPrinter.SetHintText(StringTable.GetText4());
            //
            // ButtonTest
            //
            this.ButtonTest.Armed = true;
            this.ButtonTest.ScalingEnabled = true;
            this.ButtonTest.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.ButtonTest.HeightOffset = 0;
            this.ButtonTest.Location = new Point(353, 591);
            this.ButtonTest.Margin = new Padding(2, 28, 2, 2);
            this.ButtonTest.Name = StringTable.ButtonTestName();
            this.ButtonTest.LeftOffset = 0;
            this.ButtonTest.WidthOffset = 0;
            this.ButtonTest.Size = new Size(110, 24);
            this.ButtonTest.TabIndex = 217;
            this.ButtonTest.TabStop = false;
            this.ButtonTest.Text = StringTable.ButtonTestText();
            this.ButtonTest.ToolTipText = StringTable.GetText4();
            this.ButtonTest.UseVisualStyleBackColor = true;
            //
            // ButtonPreview
            //
            this.ButtonPreview.Armed = true;
            this.ButtonPreview.ScalingEnabled = true;
            this.ButtonPreview.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.ButtonPreview.HeightOffset = 0;
            this.ButtonPreview.Location = new Point(125, 591);
            this.ButtonPreview.Margin = new Padding(2, 28, 2, 2);
            this.ButtonPreview.Name = StringTable.ButtonPreviewName();
            this.ButtonPreview.LeftOffset = 0;
            this.ButtonPreview.WidthOffset = 0;
            this.ButtonPreview.Size = new Size(110, 24);
            this.ButtonPreview.TabIndex = 218;
            this.ButtonPreview.TabStop = false;
            this.ButtonPreview.Text = StringTable.ButtonPreviewText();
            this.ButtonPreview.ToolTipText = StringTable.GetText4();
            this.ButtonPreview.UseVisualStyleBackColor = true;
            //
            // DateBoxEndInvoiceDate
            //
            this.DateBoxEndInvoiceDate.UseDateMask = false;
            this.DateBoxEndInvoiceDate.ControlEnabled = true;
            this.DateBoxEndInvoiceDate.BackColor = SystemColors.Window;
            this.DateBoxEndInvoiceDate.EnabledBackColor = SystemColors.Window;
            this.DateBoxEndInvoiceDate.DisabledBackColor = Color.FromArgb(255, 255, 208);
            this.DateBoxEndInvoiceDate.FillMode = DateTextBox.DatePreset.Blank;
            this.DateBoxEndInvoiceDate.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.DateBoxEndInvoiceDate.ForeColor = SystemColors.WindowText;
            this.DateBoxEndInvoiceDate.EnabledForeColor = SystemColors.WindowText;
            this.DateBoxEndInvoiceDate.DisabledForeColor = SystemColors.WindowText;
            this.DateBoxEndInvoiceDate.DateValue = new DateTime(0L);
            this.DateBoxEndInvoiceDate.SelectOnEnter = false;
            this.DateBoxEndInvoiceDate.CursorState = 0;
            this.DateBoxEndInvoiceDate.Location = new Point(175, 146);
            this.DateBoxEndInvoiceDate.Margin = new Padding(2);
            this.DateBoxEndInvoiceDate.MaxLength = 10;
            this.DateBoxEndInvoiceDate.Name = StringTable.DateBoxEndInvoiceDateName();
            this.DateBoxEndInvoiceDate.CompactDate = StringTable.GetText4();
            this.DateBoxEndInvoiceDate.LeftInset = 0;
            this.DateBoxEndInvoiceDate.WidthInset = 0;
            this.DateBoxEndInvoiceDate.Size = new Size(100, 22);
            this.DateBoxEndInvoiceDate.TabIndex = 226;
            this.DateBoxEndInvoiceDate.Text = StringTable.CachedString260();
            this.DateBoxEndInvoiceDate.PlaceholderText = StringTable.GetText4();
            this.DateBoxEndInvoiceDate.WordWrap = false;
            //
            // LabelEndInvoiceDate
            //
            this.LabelEndInvoiceDate.SetAppendTitleSuffix(true);
            this.LabelEndInvoiceDate.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LabelEndInvoiceDate.Location = new Point(11, 149);
            this.LabelEndInvoiceDate.Margin = new Padding(2);
            this.LabelEndInvoiceDate.Name = StringTable.LabelEndInvoiceDateName();
            this.LabelEndInvoiceDate.SetLeftOffset(0);
            this.LabelEndInvoiceDate.SetWidthOffset(0);
            this.LabelEndInvoiceDate.Size = new Size(157, 22);
            this.LabelEndInvoiceDate.TabIndex = 225;
            this.LabelEndInvoiceDate.Text = StringTable.LabelEndInvoiceDateText();
            this.LabelEndInvoiceDate.SetHintText(StringTable.GetText4());
            //
            // DateBoxStartInvoiceDate
            //
            this.DateBoxStartInvoiceDate.UseDateMask = false;
            this.DateBoxStartInvoiceDate.ControlEnabled = true;
            this.DateBoxStartInvoiceDate.BackColor = SystemColors.Window;
            this.DateBoxStartInvoiceDate.EnabledBackColor = SystemColors.Window;
            this.DateBoxStartInvoiceDate.DisabledBackColor = Color.FromArgb(255, 255, 208);
            this.DateBoxStartInvoiceDate.FillMode = DateTextBox.DatePreset.Blank;
            this.DateBoxStartInvoiceDate.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.DateBoxStartInvoiceDate.ForeColor = SystemColors.WindowText;
            this.DateBoxStartInvoiceDate.EnabledForeColor = SystemColors.WindowText;
            this.DateBoxStartInvoiceDate.DisabledForeColor = SystemColors.WindowText;
            this.DateBoxStartInvoiceDate.DateValue = new DateTime(0L);
            this.DateBoxStartInvoiceDate.SelectOnEnter = false;
            this.DateBoxStartInvoiceDate.CursorState = 0;
            this.DateBoxStartInvoiceDate.Location = new Point(175, 120);
            this.DateBoxStartInvoiceDate.Margin = new Padding(2);
            this.DateBoxStartInvoiceDate.MaxLength = 10;
            this.DateBoxStartInvoiceDate.Name = StringTable.DateBoxStartInvoiceDateName();
            this.DateBoxStartInvoiceDate.CompactDate = StringTable.GetText4();
            this.DateBoxStartInvoiceDate.LeftInset = 0;
            this.DateBoxStartInvoiceDate.WidthInset = 0;
            this.DateBoxStartInvoiceDate.Size = new Size(100, 22);
            this.DateBoxStartInvoiceDate.TabIndex = 224;
            this.DateBoxStartInvoiceDate.Text = StringTable.CachedString260();
            this.DateBoxStartInvoiceDate.PlaceholderText = StringTable.GetText4();
            this.DateBoxStartInvoiceDate.WordWrap = false;
            //
            // LabelStartInvoiceDate
            //
            this.LabelStartInvoiceDate.SetAppendTitleSuffix(true);
            this.LabelStartInvoiceDate.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LabelStartInvoiceDate.Location = new Point(11, 123);
            this.LabelStartInvoiceDate.Margin = new Padding(2);
            this.LabelStartInvoiceDate.Name = StringTable.LabelStartInvoiceDateName();
            this.LabelStartInvoiceDate.SetLeftOffset(0);
            this.LabelStartInvoiceDate.SetWidthOffset(0);
            this.LabelStartInvoiceDate.Size = new Size(157, 22);
            this.LabelStartInvoiceDate.TabIndex = 223;
            this.LabelStartInvoiceDate.Text = StringTable.LabelStartInvoiceDateText();
            this.LabelStartInvoiceDate.SetHintText(StringTable.GetText4());
            //
            // ComboBoxGroup3
            //
            this.ComboBoxGroup3.SetEnabled(true);
            this.ComboBoxGroup3.BackColor = SystemColors.Window;
            this.ComboBoxGroup3.SetNormalBackColor(SystemColors.Window);
            this.ComboBoxGroup3.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.ComboBoxGroup3.DrawMode = DrawMode.OwnerDrawVariable;
            this.ComboBoxGroup3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxGroup3.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ComboBoxGroup3.ForeColor = SystemColors.WindowText;
            this.ComboBoxGroup3.SetNormalForeColor(SystemColors.WindowText);
            this.ComboBoxGroup3.SetDisabledForeColor(SystemColors.WindowText);
            this.ComboBoxGroup3.FormattingEnabled = true;
            this.ComboBoxGroup3.SetOwnerDrawEnabled(false);
            this.ComboBoxGroup3.ItemHeight = 20;
            this.ComboBoxGroup3.SetListOffset(0);
            this.ComboBoxGroup3.Location = new Point(175, 242);
            this.ComboBoxGroup3.Margin = new Padding(2);
            this.ComboBoxGroup3.MaxLength = 12;
            this.ComboBoxGroup3.Name = StringTable.ComboBoxGroup3Name();
            this.ComboBoxGroup3.SetLeftOffset(0);
            this.ComboBoxGroup3.SetWidthOffset(0);
            this.ComboBoxGroup3.Size = new Size(180, 26);
            this.ComboBoxGroup3.TabIndex = 235;
            this.ComboBoxGroup3.SetStoredText(StringTable.GetText4());
            //
            // LabelGroup3
            //
            this.LabelGroup3.SetAppendTitleSuffix(true);
            this.LabelGroup3.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LabelGroup3.Location = new Point(11, 245);
            this.LabelGroup3.Margin = new Padding(2);
            this.LabelGroup3.Name = StringTable.LabelGroup3Name();
            this.LabelGroup3.SetLeftOffset(0);
            this.LabelGroup3.SetWidthOffset(0);
            this.LabelGroup3.Size = new Size(160, 22);
            this.LabelGroup3.TabIndex = 234;
            this.LabelGroup3.Text = StringTable.LabelGroup3Text();
            this.LabelGroup3.SetHintText(StringTable.GetText4());
            //
            // ComboBoxGroup2
            //
            this.ComboBoxGroup2.SetEnabled(true);
            this.ComboBoxGroup2.BackColor = SystemColors.Window;
            this.ComboBoxGroup2.SetNormalBackColor(SystemColors.Window);
            this.ComboBoxGroup2.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.ComboBoxGroup2.DrawMode = DrawMode.OwnerDrawVariable;
            this.ComboBoxGroup2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxGroup2.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ComboBoxGroup2.ForeColor = SystemColors.WindowText;
            this.ComboBoxGroup2.SetNormalForeColor(SystemColors.WindowText);
            this.ComboBoxGroup2.SetDisabledForeColor(SystemColors.WindowText);
            this.ComboBoxGroup2.FormattingEnabled = true;
            this.ComboBoxGroup2.SetOwnerDrawEnabled(false);
            this.ComboBoxGroup2.ItemHeight = 20;
            this.ComboBoxGroup2.SetListOffset(0);
            this.ComboBoxGroup2.Location = new Point(175, 212);
            this.ComboBoxGroup2.Margin = new Padding(2);
            this.ComboBoxGroup2.MaxLength = 12;
            this.ComboBoxGroup2.Name = StringTable.ComboBoxGroup2Name();
            this.ComboBoxGroup2.SetLeftOffset(0);
            this.ComboBoxGroup2.SetWidthOffset(0);
            this.ComboBoxGroup2.Size = new Size(180, 26);
            this.ComboBoxGroup2.TabIndex = 233;
            this.ComboBoxGroup2.SetStoredText(StringTable.GetText4());
            //
            // LabelGroup2
            //
            this.LabelGroup2.SetAppendTitleSuffix(true);
            this.LabelGroup2.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LabelGroup2.Location = new Point(11, 215);
            this.LabelGroup2.Margin = new Padding(2);
            this.LabelGroup2.Name = StringTable.LabelGroup2Name();
            this.LabelGroup2.SetLeftOffset(0);
            this.LabelGroup2.SetWidthOffset(0);
            this.LabelGroup2.Size = new Size(160, 22);
            this.LabelGroup2.TabIndex = 232;
            this.LabelGroup2.Text = StringTable.LabelGroup2Text();
            this.LabelGroup2.SetHintText(StringTable.GetText4());
            //
            // ComboBoxGroup1
            //
            this.ComboBoxGroup1.SetEnabled(true);
            this.ComboBoxGroup1.BackColor = SystemColors.Window;
            this.ComboBoxGroup1.SetNormalBackColor(SystemColors.Window);
            this.ComboBoxGroup1.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.ComboBoxGroup1.DrawMode = DrawMode.OwnerDrawVariable;
            this.ComboBoxGroup1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxGroup1.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ComboBoxGroup1.ForeColor = SystemColors.WindowText;
            this.ComboBoxGroup1.SetNormalForeColor(SystemColors.WindowText);
            this.ComboBoxGroup1.SetDisabledForeColor(SystemColors.WindowText);
            this.ComboBoxGroup1.FormattingEnabled = true;
            this.ComboBoxGroup1.SetOwnerDrawEnabled(false);
            this.ComboBoxGroup1.ItemHeight = 20;
            this.ComboBoxGroup1.SetListOffset(0);
            this.ComboBoxGroup1.Location = new Point(175, 182);
            this.ComboBoxGroup1.Margin = new Padding(2);
            this.ComboBoxGroup1.MaxLength = 12;
            this.ComboBoxGroup1.Name = StringTable.ComboBoxGroup1Name();
            this.ComboBoxGroup1.SetLeftOffset(0);
            this.ComboBoxGroup1.SetWidthOffset(0);
            this.ComboBoxGroup1.Size = new Size(180, 26);
            this.ComboBoxGroup1.TabIndex = 231;
            this.ComboBoxGroup1.SetStoredText(StringTable.GetText4());
            //
            // LabelGroup1
            //
            this.LabelGroup1.SetAppendTitleSuffix(true);
            this.LabelGroup1.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LabelGroup1.Location = new Point(11, 185);
            this.LabelGroup1.Margin = new Padding(2);
            this.LabelGroup1.Name = StringTable.LabelGroup1Name();
            this.LabelGroup1.SetLeftOffset(0);
            this.LabelGroup1.SetWidthOffset(0);
            this.LabelGroup1.Size = new Size(160, 22);
            this.LabelGroup1.TabIndex = 230;
            this.LabelGroup1.Text = StringTable.LabelGroup1Text();
            this.LabelGroup1.SetHintText(StringTable.GetText4());
            //
            // ComboBoxCurrency
            //
            this.ComboBoxCurrency.SetEnabled(true);
            this.ComboBoxCurrency.BackColor = SystemColors.Window;
            this.ComboBoxCurrency.SetNormalBackColor(SystemColors.Window);
            this.ComboBoxCurrency.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.ComboBoxCurrency.DrawMode = DrawMode.OwnerDrawVariable;
            this.ComboBoxCurrency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxCurrency.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ComboBoxCurrency.ForeColor = SystemColors.WindowText;
            this.ComboBoxCurrency.SetNormalForeColor(SystemColors.WindowText);
            this.ComboBoxCurrency.SetDisabledForeColor(SystemColors.WindowText);
            this.ComboBoxCurrency.FormattingEnabled = true;
            this.ComboBoxCurrency.SetOwnerDrawEnabled(false);
            this.ComboBoxCurrency.ItemHeight = 20;
            this.ComboBoxCurrency.SetListOffset(0);
            this.ComboBoxCurrency.Location = new Point(175, 282);
            this.ComboBoxCurrency.Margin = new Padding(2);
            this.ComboBoxCurrency.Name = StringTable.ComboBoxCurrencyName();
            this.ComboBoxCurrency.SetLeftOffset(0);
            this.ComboBoxCurrency.SetWidthOffset(0);
            this.ComboBoxCurrency.Size = new Size(146, 26);
            this.ComboBoxCurrency.TabIndex = 237;
            this.ComboBoxCurrency.SetStoredText(StringTable.GetText4());
            //
            // LabelCurrency
            //
            this.LabelCurrency.SetAppendTitleSuffix(true);
            this.LabelCurrency.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LabelCurrency.Location = new Point(11, 285);
            this.LabelCurrency.Margin = new Padding(2);
            this.LabelCurrency.Name = StringTable.LabelCurrencyName();
            this.LabelCurrency.SetLeftOffset(0);
            this.LabelCurrency.SetWidthOffset(0);
            this.LabelCurrency.Size = new Size(160, 22);
            this.LabelCurrency.TabIndex = 236;
            this.LabelCurrency.Text = StringTable.LabelCurrencyText();
            this.LabelCurrency.SetHintText(StringTable.GetText4());
            //
            // ReportForm
            //
            this.Controls.Add(this.ComboBoxCurrency);
            this.Controls.Add(this.LabelCurrency);
            this.Controls.Add(this.ComboBoxGroup3);
            this.Controls.Add(this.LabelGroup3);
            this.Controls.Add(this.ComboBoxGroup2);
            this.Controls.Add(this.LabelGroup2);
            this.Controls.Add(this.ComboBoxGroup1);
            this.Controls.Add(this.LabelGroup1);
            this.Controls.Add(this.DateBoxEndInvoiceDate);
            this.Controls.Add(this.LabelEndInvoiceDate);
            this.Controls.Add(this.DateBoxStartInvoiceDate);
            this.Controls.Add(this.LabelStartInvoiceDate);
            this.Controls.Add(this.ButtonPreview);
            this.Controls.Add(this.ButtonTest);
            this.Controls.Add(this.ComboBoxPrinter);
            this.Controls.Add(this.LabelPrinter);
            this.Controls.Add(this.ComboBoxLanguage);
            this.Controls.Add(this.LabelLanguage);
            this.Controls.Add(this.ButtonSearchEndCustCode);
            this.Controls.Add(this.TextBoxEndCustCode);
            this.Controls.Add(this.LabelEndCustCode);
            this.Controls.Add(this.ButtonSearchStartCustCode);
            this.Controls.Add(this.TextBoxStartCustCode);
            this.Controls.Add(this.LabelStartCustCode);
            this.Controls.Add(this.DateBoxReportDate);
            this.Controls.Add(this.LabelReportDate);
            this.Controls.Add(this.ButtonReset);
            this.Controls.Add(this.ButtonPrint);
            this.Name = StringTable.ReportFormName();
            this.Padding = new Padding(9);
            base.WriteStoredOffsetY(200);
            this.Size = new Size(1232, 626);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Event-wiring property: the setter detaches ButtonReset_Click from the old button before
        /// storing the new one and then attaches it to the new button. Reassigning the control
        /// therefore never leaves a handler on the old instance, because delegates built from the
        /// same method and target compare equal for removal.
        /// </summary>
        internal virtual ScalingButton ButtonReset
        {
            get { return buttonReset; }
            set
            {
                EventHandler handler = new EventHandler(ButtonReset_Click);
                if (buttonReset != null)
                {
                    buttonReset.Click -= handler;
                }
                buttonReset = value;
                if (buttonReset != null)
                {
                    buttonReset.Click += handler;
                }
            }
        }

        /// <summary>
        /// Same detach-then-attach wiring, routing Click to ButtonPrint_Click.
        /// </summary>
        internal virtual ScalingButton ButtonPrint
        {
            get { return buttonPrint; }
            set
            {
                EventHandler handler = new EventHandler(ButtonPrint_Click);
                if (buttonPrint != null)
                {
                    buttonPrint.Click -= handler;
                }
                buttonPrint = value;
                if (buttonPrint != null)
                {
                    buttonPrint.Click += handler;
                }
            }
        }

        internal virtual StyledComboBox ComboBoxLanguage { get; set; }

        internal virtual ScaledLabel LabelLanguage { get; set; }

        /// <summary>
        /// Wires the end-code search button to ButtonSearchEndCustCode_Click, using the same swap
        /// pattern.
        /// </summary>
        internal virtual ScalingButton ButtonSearchEndCustCode
        {
            get { return buttonSearchEndCustCode; }
            set
            {
                EventHandler handler = new EventHandler(ButtonSearchEndCustCode_Click);
                if (buttonSearchEndCustCode != null)
                {
                    buttonSearchEndCustCode.Click -= handler;
                }
                buttonSearchEndCustCode = value;
                if (buttonSearchEndCustCode != null)
                {
                    buttonSearchEndCustCode.Click += handler;
                }
            }
        }

        /// <summary>
        /// Wires Escape handling on the end-code box; the handler is moved off any previous text
        /// box before the new one is stored.
        /// </summary>
        internal virtual OverwriteTextBox TextBoxEndCustCode
        {
            get { return textBoxEndCustCode; }
            set
            {
                KeyPressEventHandler handler = new KeyPressEventHandler(TextBoxEndCustCode_KeyPress);
                if (textBoxEndCustCode != null)
                {
                    textBoxEndCustCode.KeyPress -= handler;
                }
                textBoxEndCustCode = value;
                if (textBoxEndCustCode != null)
                {
                    textBoxEndCustCode.KeyPress += handler;
                }
            }
        }

        internal virtual ScaledLabel LabelEndCustCode { get; set; }

        internal virtual ScalingButton ButtonSearchStartCustCode
        {
            get { return buttonSearchStartCustCode; }
            set
            {
                EventHandler handler = new EventHandler(ButtonSearchStartCustCode_Click);
                if (buttonSearchStartCustCode != null)
                {
                    buttonSearchStartCustCode.Click -= handler;
                }
                buttonSearchStartCustCode = value;
                if (buttonSearchStartCustCode != null)
                {
                    buttonSearchStartCustCode.Click += handler;
                }
            }
        }

        /// <summary>
        /// Attaches two handlers. KeyPress opens the account search on Escape. Validated copies the
        /// start code into a blank end code. Both handlers are removed from the old box and added
        /// to the new one together.
        /// </summary>
        internal virtual OverwriteTextBox TextBoxStartCustCode
        {
            get { return textBoxStartCustCode; }
            set
            {
                KeyPressEventHandler keyHandler = new KeyPressEventHandler(TextBoxStartCustCode_KeyPress);
                EventHandler validatedHandler = new EventHandler(TextBoxStartCustCode_Validated);
                if (textBoxStartCustCode != null)
                {
                    textBoxStartCustCode.KeyPress -= keyHandler;
                    textBoxStartCustCode.Validated -= validatedHandler;
                }
                textBoxStartCustCode = value;
                if (textBoxStartCustCode != null)
                {
                    textBoxStartCustCode.KeyPress += keyHandler;
                    textBoxStartCustCode.Validated += validatedHandler;
                }
            }
        }

        internal virtual ScaledLabel LabelStartCustCode { get; set; }

        internal virtual DateTextBox DateBoxReportDate { get; set; }

        internal virtual ScaledLabel LabelReportDate { get; set; }

        internal virtual StyledComboBox ComboBoxPrinter { get; set; }

        internal virtual ScaledLabel LabelPrinter { get; set; }

        /// <summary>
        /// Wires the test button, which ReportForm_Load hides unless a debugger is attached.
        /// </summary>
        internal virtual ScalingButton ButtonTest
        {
            get { return buttonTest; }
            set
            {
                EventHandler handler = new EventHandler(ButtonTest_Click);
                if (buttonTest != null)
                {
                    buttonTest.Click -= handler;
                }
                buttonTest = value;
                if (buttonTest != null)
                {
                    buttonTest.Click += handler;
                }
            }
        }

        /// <summary>
        /// Wires the preview button to ButtonPreview_Click.
        /// </summary>
        internal virtual ScalingButton ButtonPreview
        {
            get { return buttonPreview; }
            set
            {
                EventHandler handler = new EventHandler(ButtonPreview_Click);
                if (buttonPreview != null)
                {
                    buttonPreview.Click -= handler;
                }
                buttonPreview = value;
                if (buttonPreview != null)
                {
                    buttonPreview.Click += handler;
                }
            }
        }

        internal virtual DateTextBox DateBoxEndInvoiceDate { get; set; }

        internal virtual ScaledLabel LabelEndInvoiceDate { get; set; }

        internal virtual DateTextBox DateBoxStartInvoiceDate { get; set; }

        internal virtual ScaledLabel LabelStartInvoiceDate { get; set; }

        internal virtual StyledComboBox ComboBoxGroup3 { get; set; }

        internal virtual ScaledLabel LabelGroup3 { get; set; }

        internal virtual StyledComboBox ComboBoxGroup2 { get; set; }

        internal virtual ScaledLabel LabelGroup2 { get; set; }

        internal virtual StyledComboBox ComboBoxGroup1 { get; set; }

        internal virtual ScaledLabel LabelGroup1 { get; set; }

        internal virtual StyledComboBox ComboBoxCurrency { get; set; }

        internal virtual ScaledLabel LabelCurrency { get; set; }

        /// <summary>
        /// The Load handler is hooked before InitializeComponent, and reportMode is stored here, so
        /// both are in place before ReportForm_Load reads them. Setting tabPage.Session links the
        /// page back to this form.
        /// </summary>
        public ReportForm(CustomTabPage page, string mode)
        {
            Load += new EventHandler(ReportForm_Load);
            InitializeComponent();
            reportMode = mode;
            tabPage = page;
            tabPage.Session = this;
        }

        private void ButtonPreview_Click(object sender, EventArgs e)
        {
            // Preview builds the workbook and opens it rather than printing it.
            RunReport(Reports2.ProgressDialog.TaskKind.OpenWorkbook);
        }

        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            // Print builds the same workbook and sends it to the printer chosen in
            // ComboBoxPrinter.
            RunReport(Reports2.ProgressDialog.TaskKind.PrintWorkbook);
        }

        /// <summary>
        /// Snapshots the form into settings on the UI thread and shows a modal ProgressDialog whose
        /// worker runs WriteReportWorkbook with those settings. The dialog needs a printer name
        /// only for print jobs. Once the dialog closes, the inputs are reset, whatever the result
        /// was.
        /// </summary>
        private void RunReport(Reports2.ProgressDialog.TaskKind kind)
        {
            ReportSettings settings = CollectSettings();
            settings.Action = kind;
            Reports2.ProgressDialog dialog = new Reports2.ProgressDialog(tabPage.Title, kind, settings);
            dialog.SetPredicate(new Reports2.ProgressDialog.WorkerPredicate(WriteReportWorkbook));
            if (kind == Reports2.ProgressDialog.TaskKind.PrintWorkbook)
            {
                dialog.SetPrinterName(ComboBoxPrinter.Text);
            }
            dialog.ShowDialog();
            ResetInputs();
        }

        /// <summary>
        /// Restores every input to its starting state through ResetInputs.
        /// </summary>
        private void ButtonReset_Click(object sender, EventArgs e)
        {
            ResetInputs();
        }

        /// <summary>
        /// Opens the account search and writes the chosen code into the end box.
        /// </summary>
        private void ButtonSearchEndCustCode_Click(object sender, EventArgs e)
        {
            SearchAccount(TextBoxEndCustCode);
        }

        /// <summary>
        /// Opens the account search and writes the chosen code into the start box.
        /// </summary>
        private void ButtonSearchStartCustCode_Click(object sender, EventArgs e)
        {
            SearchAccount(TextBoxStartCustCode);
        }

        /// <summary>
        /// Runs the whole report on the UI thread with no dialog or worker, so no progress is
        /// reported and no cancellation is checked; the result is always opened rather than
        /// printed.
        /// </summary>
        private void ButtonTest_Click(object sender, EventArgs e)
        {
            ReportSettings settings = CollectSettings();
            settings.Action = Reports2.ProgressDialog.TaskKind.OpenWorkbook;
            WriteReportWorkbook(settings, null, null);
            ResetInputs();
        }

        /// <summary>
        /// Maps the tab page's action flags to this form's buttons through TryClick: Slot2 resets,
        /// Slot3 previews and Slot4 prints. Any other flag is ignored.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
                case CustomTabPage.TabPageFlag.Slot2:
                    ButtonReset.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot3:
                    ButtonPreview.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot4:
                    ButtonPrint.TryClick();
                    break;
            }
        }

        /// <summary>
        /// Enables the three tab-page actions that OnSettingsApplied handles; it is called once the
        /// access check in ReportForm_Load has passed.
        /// </summary>
        private void EnableTabActions()
        {
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
        }

        /// <summary>
        /// Builds a single SchemaNode query from the settings and runs it, leaving the rows in
        /// rowCursor. The query joins invoice, customer and, when needed, group tables. It sums
        /// amounts into five date buckets per customer, or per customer and detail column in
        /// detailed mode. It keeps only rows where a bucket passes the non-zero test. It returns
        /// false only when the worker reports a cancellation after the query has run.
        /// </summary>
        public bool PrepareReportData(object state, Reports2.ProgressDialog dialog, BackgroundWorker worker)
        {
            ReportSettings settings = (ReportSettings)state;
            MySqlDatabase db = StartupChecks.ActiveStore;
            ColumnDef invoiceJoin = new ColumnDef();
            ColumnDef customerJoin = new ColumnDef();
            ColumnDef groupJoin = new ColumnDef();
            SchemaNode query = new SchemaNode();
            // The bucket bounds come from this series; entries 0 to 4 are the report date followed
            // by four successive GetPreviousDayOf steps.
            string[] dates = settings.ComputeDateSeries();

            invoiceJoin.Reset();
            invoiceJoin.Name = StartupChecks.DataSource;
            invoiceJoin.Type = StartupChecks.SessionToken;
            invoiceJoin.Length = StringTable.CachedString845();
            invoiceJoin.Decimals = StringTable.CachedString999();
            // Join condition for the invoice table: three column pairs are matched between the two
            // tables with AND, followed by a fourth column with a fixed suffix.
            string joinText = db.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            joinText = joinText + StringTable.CachedString217() + db.AndKeyword();
            joinText = joinText + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString851()) + StringTable.CachedString1000() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString851());
            joinText = joinText + StringTable.CachedString217() + db.AndKeyword();
            joinText = joinText + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString852()) + StringTable.CachedString1000() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString852());
            joinText = joinText + StringTable.CachedString217() + db.AndKeyword();
            joinText = joinText + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString853()) + StringTable.InvoiceJoinSuffix();
            invoiceJoin.Format = joinText;

            customerJoin.Reset();
            customerJoin.Name = StartupChecks.DataSource;
            customerJoin.Type = StartupChecks.SessionToken;
            customerJoin.Length = StringTable.CachedString866();
            customerJoin.Decimals = StringTable.CustomerTable();
            // The customer join matches its key column against the same key column of the main
            // table.
            customerJoin.Format = db.TableColumn(StringTable.CustomerTable(), StringTable.CachedString849()) + StringTable.CachedString1000() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            groupJoin.Reset();
            groupJoin.Name = StartupChecks.DataSource;
            groupJoin.Type = StartupChecks.SessionToken;
            groupJoin.Length = StringTable.CachedString862();
            groupJoin.Decimals = StringTable.GroupTable();
            // This join is added to the query only when a group filter is chosen (see below), but
            // its condition is built every time.
            groupJoin.Format = db.TableColumn(StringTable.GroupTable(), StringTable.CachedString849()) + StringTable.CachedString1000() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString845();
            query.Label = StringTable.CachedString846();

            string selectList = db.TableColumn(StringTable.CustomerTable(), StringTable.CachedString849());
            selectList = selectList + StringTable.GetText37() + db.TableColumn(StringTable.CustomerTable(), StringTable.NameField());
            selectList = selectList + StringTable.GetText37() + db.TableColumn(StringTable.CustomerTable(), StringTable.LocalNameField());
            // Detailed mode adds one extra column here, and the GROUP BY below must add the same
            // column, or the grouped select would not match.
            if (settings.IsDetailed)
            {
                selectList = selectList + StringTable.GetText37() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            }

            string[] bucketAliases = new string[]
            {
                StringTable.Bucket1Alias(),
                StringTable.Bucket2Alias(),
                StringTable.Bucket3Alias(),
                StringTable.Bucket4Alias(),
                StringTable.Bucket5Alias()
            };
            // Each alias receives the SUM of a conditional expression: the amount when the invoice
            // date falls in the bucket, otherwise the fallback from CachedString272. Buckets 0 to
            // 3 are each bounded by two neighbouring series entries; for example, bucket 2 uses
            // dates[3] and dates[2]. The fifth bucket uses only dates[4], as a single open-ended
            // bound.
            for (int bucket = 0; bucket < bucketAliases.Length; bucket++)
            {
                string condition;
                if (bucket < 4)
                {
                    condition = db.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString229() + db.EscapeValue(dates[bucket + 1]) + StringTable.CachedString216();
                    condition = condition + StringTable.CachedString217() + db.AndKeyword();
                    condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + db.EscapeValue(dates[bucket]) + StringTable.CachedString216();
                }
                else
                {
                    condition = db.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + db.EscapeValue(dates[4]) + StringTable.CachedString216();
                }
                string amountColumn;
                // Summary mode sums one amount column, and detailed mode sums DetailAmountField;
                // the bucket logic is the same in both.
                if (!settings.IsDetailed)
                {
                    amountColumn = db.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
                }
                else
                {
                    amountColumn = db.TableColumn(StringTable.CachedString846(), StringTable.DetailAmountField());
                }
                string caseExpression = db.IfExpression(condition, amountColumn, StringTable.CachedString272());
                selectList = selectList + StringTable.GetText37() + db.SumOf(caseExpression, bucketAliases[bucket]);
            }
            // The SchemaNode properties carry the clause texts: Name holds the select list, Alias
            // the WHERE text, Source the GROUP BY, Target the HAVING and Mapping the key column.
            query.Name = selectList;
            query.SetColumnAt(0, invoiceJoin);
            query.SetColumnAt(1, customerJoin);
            // The group table is joined only when at least one group filter is non-blank. The
            // group conditions added to the WHERE text below refer to that table, so the two tests
            // must stay in step.
            if (settings.Group1.Trim().Length != 0 || settings.Group2.Trim().Length != 0 || settings.Group3.Trim().Length != 0)
            {
                query.SetColumnAt(2, groupJoin);
            }

            // accountType is placed into the text as it is, without db.EscapeValue, unlike the
            // user-entered values below.
            string whereClause = db.TableColumn(StringTable.CustomerTable(), StringTable.CachedString867()) + StringTable.CachedString215() + accountType + StringTable.CachedString216();
            whereClause = whereClause + StringTable.CachedString217() + db.AndKeyword();
            // Only invoices on the report date side of CachedString859 are counted, whatever
            // optional bounds are added after this.
            whereClause = whereClause + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + db.EscapeValue(settings.ReportDate) + StringTable.CachedString216();

            // Blank invoice dates add no condition, so either end of the invoice range may be left
            // open.
            bool hasStartDate = !DateHelper.IsBlank(settings.StartInvoiceDate);
            bool hasEndDate = !DateHelper.IsBlank(settings.EndInvoiceDate);
            if (hasStartDate)
            {
                whereClause = whereClause + StringTable.CachedString217() + db.AndKeyword();
                whereClause = whereClause + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString857() + db.EscapeValue(settings.StartInvoiceDate) + StringTable.CachedString216();
            }
            if (hasEndDate)
            {
                whereClause = whereClause + StringTable.CachedString217() + db.AndKeyword();
                whereClause = whereClause + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + db.EscapeValue(settings.EndInvoiceDate) + StringTable.CachedString216();
            }

            // Customer code bounds are optional and independent; user-entered values pass through
            // db.EscapeValue before they are placed in the text.
            bool hasStartCode = settings.StartCustomerCode.Trim().Length > 0;
            bool hasEndCode = settings.EndCustomerCode.Trim().Length > 0;
            if (hasStartCode)
            {
                whereClause = whereClause + StringTable.CachedString217() + db.AndKeyword();
                whereClause = whereClause + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + db.EscapeValue(settings.StartCustomerCode) + StringTable.CachedString216();
            }
            if (hasEndCode)
            {
                whereClause = whereClause + StringTable.CachedString217() + db.AndKeyword();
                whereClause = whereClause + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + db.EscapeValue(settings.EndCustomerCode) + StringTable.CachedString216();
            }

            // Each non-blank group choice adds an equality test on its own group column.
            if (settings.Group1.Trim().Length != 0)
            {
                whereClause = whereClause + StringTable.CachedString217() + db.AndKeyword();
                whereClause = whereClause + StringTable.CachedString217() + db.TableColumn(StringTable.GroupTable(), StringTable.CachedString222()) + StringTable.CachedString215() + db.EscapeValue(settings.Group1) + StringTable.CachedString216();
            }
            if (settings.Group2.Trim().Length != 0)
            {
                whereClause = whereClause + StringTable.CachedString217() + db.AndKeyword();
                whereClause = whereClause + StringTable.CachedString217() + db.TableColumn(StringTable.GroupTable(), StringTable.CachedString223()) + StringTable.CachedString215() + db.EscapeValue(settings.Group2) + StringTable.CachedString216();
            }
            if (settings.Group3.Trim().Length != 0)
            {
                whereClause = whereClause + StringTable.CachedString217() + db.AndKeyword();
                whereClause = whereClause + StringTable.CachedString217() + db.TableColumn(StringTable.GroupTable(), StringTable.CachedString224()) + StringTable.CachedString215() + db.EscapeValue(settings.Group3) + StringTable.CachedString216();
            }
            query.Alias = whereClause;

            // The result is grouped by the customer key, and by the extra column in detailed mode,
            // so that the sums fall into one row per group.
            string groupBy = db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            if (settings.IsDetailed)
            {
                groupBy = groupBy + StringTable.GetText37() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            }
            query.Source = groupBy;

            // The non-zero tests on the five aliases are joined with the OR keyword, so a row is
            // kept when any single bucket passes.
            string havingClause = db.QuoteIdentifier(bucketAliases[0]) + StringTable.NonZeroSuffix();
            for (int bucket = 1; bucket < bucketAliases.Length; bucket++)
            {
                havingClause = havingClause + StringTable.CachedString217() + db.OrKeyword();
                havingClause = havingClause + StringTable.CachedString217() + db.QuoteIdentifier(bucketAliases[bucket]) + StringTable.NonZeroSuffix();
            }
            query.Target = havingClause;
            query.Mapping = db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            query.Destination = StringTable.ReportQueryName();

            // Runs the query in the chosen language and replaces any earlier cursor.
            rowCursor = new RowCursor(db.QueryTable(query, settings.Language));

            // Cancellation is checked only after the query completes, and progress then jumps to
            // 40.
            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    return false;
                }
                worker.ReportProgress(40);
            }
            return true;
        }

        /// <summary>
        /// Fills a template copy with the rows from PrepareReportData, saves it, and then opens or
        /// prints it according to settings.Action. The method returns true after a successful run,
        /// and also when there were no rows, in which case no file is produced. It returns false if
        /// preparation fails or the worker is cancelled at any checkpoint.
        /// </summary>
        public bool WriteReportWorkbook(object state, Reports2.ProgressDialog dialog = null, BackgroundWorker worker = null)
        {
            ReportSettings settings = (ReportSettings)state;
            string templatePath = null;

            if (!PrepareReportData(state, dialog, worker))
            {
                return false;
            }
            // An empty result ends the run as a success before any template file is written, so
            // nothing is opened or printed.
            if (rowCursor.Count() == 0)
            {
                return true;
            }

            // The language picks one of three embedded templates, which is written to a file; that
            // file becomes the output workbook. For any other language templatePath stays null,
            // and new FileInfo(null) throws ArgumentNullException.
            string language = settings.Language;
            if (language == StringTable.CachedString320())
            {
                templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes01(), StringTable.LoadString609(), null);
            }
            else if (language == StringTable.CachedString291())
            {
                templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes02(), StringTable.LoadString609(), null);
            }
            else if (language == StringTable.CachedString290())
            {
                templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes03(), StringTable.LoadString609(), null);
            }

            ExcelPackage package = new ExcelPackage(new FileInfo(templatePath));
            ExcelWorksheet sheet = package.Workbook.Worksheets[StringTable.WorksheetName()];
            // Key path used by every Translator call that fills workbook text.
            string translationPath = Utilities.BuildObjectPath(this) + StringTable.WorkbookTranslationSuffix();

            sheet.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(settings.Language);

            string text;
            // Secondary mode uses its own title key, and any other mode falls back to the primary
            // title; the date placeholder is then replaced by the formatted report date.
            if (reportMode == StringTable.SecondaryMode())
            {
                text = Translator.Translate(translationPath, StringTable.SecondaryTitleKey(), settings.Language);
            }
            else
            {
                text = Translator.Translate(translationPath, StringTable.PrimaryTitleKey(), settings.Language);
            }
            text = text.Replace(StringTable.DatePlaceholder(), DateHelper.FormatDate(settings.ReportDate, StringTable.CachedString254()));
            sheet.Cells[StringTable.TitleCell()].Value = text;

            // The print-date line always shows today's date, right-aligned in its cell.
            text = Translator.Translate(translationPath, StringTable.PrintDateKey(), settings.Language);
            text = text.Replace(StringTable.PrintDatePlaceholder(), DateHelper.FormatDate(DateTime.Today, StringTable.CachedString254(), false));
            sheet.Cells[StringTable.PrintDateCell()].Value = text;
            sheet.Cells[StringTable.PrintDateCell()].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;

            // Both column headers insert the translated party word from partyKey into
            // PartyPlaceholder.
            text = Translator.Translate(translationPath, StringTable.CodeHeaderKey(), settings.Language).Replace(StringTable.PartyPlaceholder(), Translator.Translate(translationPath, partyKey, settings.Language));
            sheet.Cells[StringTable.CodeHeaderCell()].Value = text;
            text = Translator.Translate(translationPath, StringTable.NameHeaderKey(), settings.Language).Replace(StringTable.PartyPlaceholder(), Translator.Translate(translationPath, partyKey, settings.Language));
            sheet.Cells[StringTable.NameHeaderCell()].Value = text;

            string[] dates = settings.ComputeDateSeries();
            string[] bucketHeaderCells = new string[]
            {
                StringTable.Bucket1HeaderCell(),
                StringTable.Bucket2HeaderCell(),
                StringTable.Bucket3HeaderCell(),
                StringTable.Bucket4HeaderCell()
            };
            // Each of the first four headers names the span from the day after dates[bucket+1] to
            // dates[bucket]. Only the first five characters of each formatted date are kept, so a
            // formatted date shorter than five characters throws ArgumentOutOfRangeException.
            for (int bucket = 0; bucket < bucketHeaderCells.Length; bucket++)
            {
                text = StringTable.BucketLabelTemplate();
                DateTime rangeEnd = DateHelper.ParseDate(dates[bucket + 1]);
                text = text.Replace(StringTable.BucketStartPlaceholder(), DateHelper.FormatDateDefault(DateHelper.FormatCompactDate(rangeEnd.AddDays(1d))).Substring(0, 5));
                text = text.Replace(StringTable.DatePlaceholder(), DateHelper.FormatDateDefault(dates[bucket]).Substring(0, 5));
                sheet.Cells[bucketHeaderCells[bucket]].Value = text;
            }
            // The fifth header is translated and carries only dates[4], matching the open-ended
            // fifth bucket in the query.
            text = Translator.Translate(translationPath, StringTable.LastBucketLabelKey(), settings.Language);
            text = text.Replace(StringTable.DatePlaceholder(), DateHelper.FormatDateDefault(dates[4]).Substring(0, 5));
            sheet.Cells[StringTable.Bucket5HeaderCell()].Value = text;

            // In summary mode, six fixed cells are filled with AppConfig.ReportFormat.
            if (!settings.IsDetailed)
            {
                sheet.Cells[StringTable.SummaryCell1()].Value = AppConfig.ReportFormat;
                sheet.Cells[StringTable.SummaryCell2()].Value = AppConfig.ReportFormat;
                sheet.Cells[StringTable.SummaryCell3()].Value = AppConfig.ReportFormat;
                sheet.Cells[StringTable.SummaryCell4()].Value = AppConfig.ReportFormat;
                sheet.Cells[StringTable.SummaryCell5()].Value = AppConfig.ReportFormat;
                sheet.Cells[StringTable.SummaryCell6()].Value = AppConfig.ReportFormat;
            }

            // Parallel arrays: bucketColumns[i] receives the value of query alias
            // bucketAliases[i], so their order must match the aliases built in PrepareReportData.
            string[] bucketColumns = new string[]
            {
                StringTable.CachedString323(),
                StringTable.Bucket2Column(),
                StringTable.Bucket3Column(),
                StringTable.Bucket4Column(),
                StringTable.Bucket5Column()
            };
            string[] bucketAliases = new string[]
            {
                StringTable.Bucket1Alias(),
                StringTable.Bucket2Alias(),
                StringTable.Bucket3Alias(),
                StringTable.Bucket4Alias(),
                StringTable.Bucket5Alias()
            };

            rowCursor.MoveFirst();
            // Data rows begin at sheet row 6. For example, three records fill rows 6, 7 and 8 and
            // leave row at 9.
            int row = 6;
            while (!rowCursor.IsEof())
            {
                sheet.Cells[StringTable.CachedString238() + row.ToString()].Value = rowCursor.GetString(StringTable.CachedString849()).Trim();

                // The local name is used only for two of the languages, and only when it is
                // non-blank. Otherwise the main name is written if non-blank, and if both are
                // blank the name cell stays empty.
                bool useLocalName;
                if (settings.Language == StringTable.CachedString290() || settings.Language == StringTable.CachedString291())
                {
                    useLocalName = rowCursor.GetString(StringTable.LocalNameField()).Trim().Length != 0;
                }
                else
                {
                    useLocalName = false;
                }
                if (useLocalName)
                {
                    sheet.Cells[StringTable.NameColumn() + row.ToString()].Value = rowCursor.GetString(StringTable.LocalNameField()).Trim();
                }
                else if (rowCursor.GetString(StringTable.NameField()).Trim().Length != 0)
                {
                    sheet.Cells[StringTable.NameColumn() + row.ToString()].Value = rowCursor.GetString(StringTable.NameField()).Trim();
                }

                // Detailed mode writes the extra grouping column into this cell; summary mode
                // writes AppConfig.ReportFormat instead.
                if (settings.IsDetailed)
                {
                    sheet.Cells[StringTable.CachedString306() + row.ToString()].Value = rowCursor.GetString(StringTable.CachedString369()).Trim();
                }
                else
                {
                    sheet.Cells[StringTable.CachedString306() + row.ToString()].Value = AppConfig.ReportFormat;
                }

                for (int bucket = 0; bucket < bucketColumns.Length; bucket++)
                {
                    // Each bucket sum is multiplied by amountSign; in primary mode, for example, a
                    // sum of 250 is written as -250.
                    sheet.Cells[bucketColumns[bucket] + row.ToString()].Value = amountSign * rowCursor.GetDecimal(bucketAliases[bucket]);
                }
                // Per-row total formula, built by placing the current row number twice between
                // fixed text pieces.
                sheet.Cells[StringTable.CachedString307() + row.ToString()].Formula = StringTable.RowTotalFormulaStart() + row.ToString() + StringTable.RowTotalFormulaMiddle() + row.ToString() + StringTable.LoadString444();

                row = row + 1;
                rowCursor.MoveNext();
                if (worker != null)
                {
                    if (worker.CancellationPending)
                    {
                        return false;
                    }
                    // Progress runs from 40 to 90 across the rows. If Position() returns 5 with
                    // Count() at 10, the value is 40 + 0.5 × 50 = 65.
                    worker.ReportProgress((int)Math.Round(40d + (double)rowCursor.Position() / (double)rowCursor.Count() * 50d));
                }
            }

            // After the loop, row is one past the last data row, so the total row sits directly
            // under the data. For example, with data in rows 6 to 8, lastDataRow is "8" and the
            // totals go on row 9.
            string lastDataRow = (row - 1).ToString();
            // Only summary mode gets a label and the SUM formulas for each bucket and the grand
            // total on the total row.
            if (!settings.IsDetailed)
            {
                sheet.Cells[StringTable.CachedString306() + row.ToString()].Value = Translator.Translate(translationPath, StringTable.TotalLabelKey(), settings.Language);
                sheet.Cells[StringTable.CachedString306() + row.ToString()].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                sheet.Cells[StringTable.CachedString323() + row.ToString()].Formula = StringTable.Bucket1SumFormula() + lastDataRow + StringTable.LoadString444();
                sheet.Cells[StringTable.Bucket2Column() + row.ToString()].Formula = StringTable.Bucket2SumFormula() + lastDataRow + StringTable.LoadString444();
                sheet.Cells[StringTable.Bucket3Column() + row.ToString()].Formula = StringTable.Bucket3SumFormula() + lastDataRow + StringTable.LoadString444();
                sheet.Cells[StringTable.Bucket4Column() + row.ToString()].Formula = StringTable.Bucket4SumFormula() + lastDataRow + StringTable.LoadString444();
                sheet.Cells[StringTable.Bucket5Column() + row.ToString()].Formula = StringTable.Bucket5SumFormula() + lastDataRow + StringTable.LoadString444();
                sheet.Cells[StringTable.CachedString307() + row.ToString()].Formula = StringTable.GrandTotalSumFormula() + lastDataRow + StringTable.LoadString444();
            }

            // The table range ends at lastDataRow. Thin borders are applied to the sides and inner
            // lines selected by the first set of flags, and hairline borders to the remaining
            // edge.
            ExcelCells.ApplyBorders(sheet, StringTable.TableRangeStart() + lastDataRow, ExcelBorderStyle.Thin, true, true, true, true, true, false);
            ExcelCells.ApplyBorders(sheet, StringTable.TableRangeStart() + lastDataRow, ExcelBorderStyle.Hair, false, false, false, false, false, true);
            // The summary total row gets thin borders with one double-line edge.
            if (!settings.IsDetailed)
            {
                string totalRange = StringTable.CachedString323() + row.ToString() + StringTable.TotalRowRangeMiddle() + row.ToString();
                ExcelCells.ApplyBorders(sheet, totalRange, ExcelBorderStyle.Thin, true, false, true, true, true, true);
                ExcelCells.ApplyBorders(sheet, totalRange, ExcelBorderStyle.Double, false, true, false, false, false, false);
            }
            // Row `row` is given its height, bold font and centring in both modes, even though it
            // holds data only in summary mode.
            sheet.Row(row).Height = 24.3;
            sheet.Row(row).Style.Font.Bold = true;
            sheet.Row(row).Style.VerticalAlignment = ExcelVerticalAlignment.Center;

            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    return false;
                }
                worker.ReportProgress(90);
            }

            package.Save();

            // For preview, the saved file is opened through its shell association and the path is
            // logged; the file is left in place.
            if (settings.Action == Reports2.ProgressDialog.TaskKind.OpenWorkbook)
            {
                Process.Start(templatePath);
                AppHelpers.LogEvent(templatePath);
            }
            else if (settings.Action == Reports2.ProgressDialog.TaskKind.PrintWorkbook)
            {
                // For printing, the saved file is opened through Excel automation. Its worksheet
                // is activated and printed, the workbook is closed and the file is deleted, and
                // then the automation session is closed.
                Reports2.ProgressDialog.ExcelSession session = new Reports2.ProgressDialog.ExcelSession();
                Excel.Application excel = session.ExcelApp;
                Excel.Workbook workbook = excel.Workbooks.Open(templatePath);
                ((Excel._Workbook)workbook).Activate();
                Excel.Worksheet printSheet = (Excel.Worksheet)workbook.Sheets[StringTable.WorksheetName()];
                ((Excel._Worksheet)printSheet).Activate();
                ((Excel._Worksheet)printSheet).PrintOut();
                ((Excel._Workbook)workbook).Close();
                File.Delete(templatePath);
                session.Close2();
            }

            // Progress reaches 100 only after the open or print step has finished.
            if (worker != null)
            {
                worker.ReportProgress(100);
            }
            return true;
        }

        /// <summary>
        /// Restores the default dates, clears both customer codes and refills the three group lists
        /// from ReportHelpers.QuerySingle for the current mode. It then selects the first entry in
        /// every combo box and selects the default printer. Each group array, and the currency and
        /// language lists filled in ReportForm_Load, must hold at least one item, because setting
        /// SelectedIndex to 0 on an empty list throws ArgumentOutOfRangeException.
        /// </summary>
        private void ResetInputs()
        {
            object[] choices = ReportHelpers.QuerySingle(reportMode);
            DateBoxReportDate.ApplyFillMode();
            TextBoxStartCustCode.Text = StringTable.GetText4();
            TextBoxEndCustCode.Text = StringTable.GetText4();
            DateBoxStartInvoiceDate.ApplyFillMode();
            DateBoxEndInvoiceDate.ApplyFillMode();

            ComboBoxGroup1.Items.Clear();
            string[] items = (string[])choices[0];
            for (int i = 0; i <= items.Length - 1; i++)
            {
                ComboBoxGroup1.Items.Add(items[i]);
            }
            ((ComboBox)ComboBoxGroup1).SelectedIndex = 0;

            ComboBoxGroup2.Items.Clear();
            items = (string[])choices[1];
            for (int i = 0; i <= items.Length - 1; i++)
            {
                ComboBoxGroup2.Items.Add(items[i]);
            }
            ((ComboBox)ComboBoxGroup2).SelectedIndex = 0;

            ComboBoxGroup3.Items.Clear();
            items = (string[])choices[2];
            for (int i = 0; i <= items.Length - 1; i++)
            {
                ComboBoxGroup3.Items.Add(items[i]);
            }
            ((ComboBox)ComboBoxGroup3).SelectedIndex = 0;

            ((ComboBox)ComboBoxCurrency).SelectedIndex = 0;
            ((ComboBox)ComboBoxLanguage).SelectedIndex = 0;
            AppHelpers.SelectDefaultPrinter(ComboBoxPrinter);
            // Focus returns to the report date box, the first input in the form.
            DateBoxReportDate.Focus();
        }

        /// <summary>
        /// The form first records access through SaveRecordWithDialog. If that fails, the menus are
        /// reset, the currently selected tab page is removed, and nothing else is set up.
        /// </summary>
        private void ReportForm_Load(object sender, EventArgs e)
        {
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.WorksheetName(), StringTable.ReportAccessKey(), tabPage.Title, true, true))
            {
                base.ResetMenus();
                MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                return;
            }

            EnableTabActions();
            string mode = reportMode;
            // Sets the four mode-dependent fields that later queries and workbooks read. If
            // reportMode matches neither mode, they keep their defaults (null strings and a zero
            // sign).
            if (mode == StringTable.PrimaryMode())
            {
                accountType = StringTable.CachedString236();
                amountSign = decimal.MinusOne;
                searchMode = AccountSearchForm.SearchMode.WildcardAny;
                partyKey = StringTable.PrimaryPartyKey();
            }
            else if (mode == StringTable.SecondaryMode())
            {
                accountType = StringTable.CachedString881();
                amountSign = decimal.One;
                searchMode = AccountSearchForm.SearchMode.WildcardAll;
                partyKey = StringTable.SecondaryPartyKey();
            }

            // Replaces the party placeholder in the two code labels, using AppConfig.LastFileName
            // as the language argument.
            string translationPath = Utilities.BuildObjectPath(this) + StringTable.FormTranslationSuffix();
            LabelStartCustCode.Text = LabelStartCustCode.Text.Replace(StringTable.PartyPlaceholder(), Translator.Translate(translationPath, partyKey, AppConfig.LastFileName));
            LabelEndCustCode.Text = LabelEndCustCode.Text.Replace(StringTable.PartyPlaceholder(), Translator.Translate(translationPath, partyKey, AppConfig.LastFileName));

            if (!DataStore.DebuggerAttached)
            {
                ButtonTest.Visible = false;
            }

            // Index 0 is the detail option and index 1 the summary option; CollectSettings relies
            // on this order to set IsDetailed.
            ComboBoxCurrency.Items.Clear();
            ComboBoxCurrency.Items.Add(Translator.Translate(translationPath, StringTable.DetailOptionKey(), AppConfig.LastFileName));
            ComboBoxCurrency.Items.Add(Translator.Translate(translationPath, StringTable.SummaryOptionKey(), AppConfig.LastFileName));
            AppHelpers.FillChoicesWithOption(ComboBoxLanguage, true);
            AppHelpers.LoadPrinterList(ComboBoxPrinter);
            // ResetInputs comes last because it selects entries in the lists filled above.
            ResetInputs();
        }

        /// <summary>
        /// Shows the account search modally. Cancelling returns focus to the box with nothing
        /// selected. Otherwise the chosen code replaces the box text, focus returns to it, and the
        /// keys held in CachedString245 are sent to it.
        /// </summary>
        private void SearchAccount(OverwriteTextBox textBox)
        {
            AccountSearchForm searchForm = new AccountSearchForm(searchMode);
            if (searchForm.ShowDialog() == DialogResult.Cancel)
            {
                searchForm.Close();
                textBox.Focus();
                textBox.SelectionLength = 0;
            }
            else
            {
                textBox.Text = searchForm.GetSelectedAccountCode();
                searchForm.Close();
                textBox.Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Reads every input into a new ReportSettings, so the report works on a snapshot rather
        /// than on live controls. A currency index other than 0 or 1 leaves IsDetailed at the
        /// constructor's value of false.
        /// </summary>
        public ReportSettings CollectSettings()
        {
            ReportSettings settings = new ReportSettings();
            settings.ReportDate = DateBoxReportDate.IsoDate;
            settings.StartInvoiceDate = DateBoxStartInvoiceDate.IsoDate;
            settings.EndInvoiceDate = DateBoxEndInvoiceDate.IsoDate;
            settings.StartCustomerCode = TextBoxStartCustCode.Text;
            settings.EndCustomerCode = TextBoxEndCustCode.Text;
            settings.Group1 = ((ComboBox)ComboBoxGroup1).Text;
            settings.Group2 = ((ComboBox)ComboBoxGroup2).Text;
            settings.Group3 = ((ComboBox)ComboBoxGroup3).Text;
            switch (((ComboBox)ComboBoxCurrency).SelectedIndex)
            {
                case 0:
                    settings.IsDetailed = true;
                    break;
                case 1:
                    settings.IsDetailed = false;
                    break;
            }
            // The language combo index is mapped through GetModeLabelFor; WriteReportWorkbook
            // compares the result against the three template languages.
            settings.Language = AppHelpers.GetModeLabelFor(((ComboBox)ComboBoxLanguage).SelectedIndex, true);
            settings.Printer = ((ComboBox)ComboBoxPrinter).Text;
            return settings;
        }

        /// <summary>
        /// Escape opens the account search for this box, and Handled stops the key from being
        /// processed any further.
        /// </summary>
        private void TextBoxEndCustCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                SearchAccount(TextBoxEndCustCode);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Escape opens the account search for the start box, and the key is marked handled.
        /// </summary>
        private void TextBoxStartCustCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                SearchAccount(TextBoxStartCustCode);
                e.Handled = true;
            }
        }

        /// <summary>
        /// When the end code is blank, it takes the start code, so a single code gives a
        /// one-account range; an end code that is already filled in is not changed.
        /// </summary>
        private void TextBoxStartCustCode_Validated(object sender, EventArgs e)
        {
            if (TextBoxEndCustCode.Text.Trim().Length == 0)
            {
                TextBoxEndCustCode.Text = TextBoxStartCustCode.Text;
            }
        }

        /// <summary>
        /// Snapshot of the report inputs passed as the worker state to PrepareReportData and
        /// WriteReportWorkbook. Action decides between opening and printing.
        /// </summary>
        public class ReportSettings
        {
            /// <summary>
            /// Every string starts as GetText4 except Language, which starts as CachedString320,
            /// one of the languages that has a template. IsDetailed starts as false.
            /// </summary>
            public ReportSettings()
            {
                ReportDate = StringTable.GetText4();
                StartCustomerCode = StringTable.GetText4();
                EndCustomerCode = StringTable.GetText4();
                StartInvoiceDate = StringTable.GetText4();
                EndInvoiceDate = StringTable.GetText4();
                Group1 = StringTable.GetText4();
                Group2 = StringTable.GetText4();
                Group3 = StringTable.GetText4();
                IsDetailed = false;
                Language = StringTable.CachedString320();
                Printer = StringTable.GetText4();
            }

            public string ReportDate { get; set; }

            public string StartCustomerCode { get; set; }

            public string EndCustomerCode { get; set; }

            public string StartInvoiceDate { get; set; }

            public string EndInvoiceDate { get; set; }

            public string Group1 { get; set; }

            public string Group2 { get; set; }

            public string Group3 { get; set; }

            public bool IsDetailed { get; set; }

            public string Language { get; set; }

            public string Printer { get; set; }

            public Reports2.ProgressDialog.TaskKind Action { get; set; }

            /// <summary>
            /// Builds the bucket bounds: dates[0] is ReportDate, and each of dates[1] to dates[4]
            /// is GetPreviousDayOf applied to the entry before it. The query and the header labels
            /// read only entries 0 to 4.
            /// </summary>
            public string[] ComputeDateSeries()
            {
                string[] dates = new string[6];
                dates[0] = ReportDate;
                dates[1] = DateHelper.GetPreviousDayOf(dates[0]);
                dates[2] = DateHelper.GetPreviousDayOf(dates[1]);
                dates[3] = DateHelper.GetPreviousDayOf(dates[2]);
                dates[4] = DateHelper.GetPreviousDayOf(dates[3]);
                return dates;
            }
        }
    }
}
