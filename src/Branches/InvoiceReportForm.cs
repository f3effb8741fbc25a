/*
 * Runs an invoice report from a tab page. The user picks a report date, optional customer-code and
 * invoice-date ranges, up to three group filters, a language and a printer, then previews, prints
 * or test-runs the report. Each run copies the inputs into a ReportParameters object.
 * BuildReportSections turns those values into a grouped query whose rows land in the shared cursor
 * field. ExportReport then writes the rows into a language-specific workbook template, one block
 * per run of rows that share a customer and currency. Base_Form_Load must run before any report,
 * because it sets documentType, amountSign and searchMode from reportKind; Form_Load resets the
 * inputs after every run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using App;
using App.Controls;
using Reports2;
using Localization;

namespace Branches
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]

    public class InvoiceReportForm : FileDropControl
    {
        private System.ComponentModel.IContainer components;
        internal ScalingButton Button_Reset;
        internal ScalingButton Button_Print;
        internal StyledComboBox ComboBox_Language;
        internal ScaledLabel Label_Language;
        internal ScalingButton Button_SearchEndCustCode;
        internal OverwriteTextBox TextBox_EndCustCode;
        internal ScaledLabel EndCustomerCodeLabel;
        internal ScalingButton SearchStartCustomerButton;
        internal OverwriteTextBox StartCustomerCodeBox;
        internal ScaledLabel StartCustomerCodeLabel;
        internal DateTextBox DateBox_ReportDate;
        internal ScaledLabel Label_ReportDate;
        internal StyledComboBox ComboBox_Printer;
        internal ScaledLabel Label_Printer;
        internal ScalingButton Button_Test;
        internal ScalingButton Button_Preview;
        internal DateTextBox DateBox_EndInvoiceDate;
        internal ScaledLabel EndInvoiceDateLabel;
        internal DateTextBox StartInvoiceDateBox;
        internal ScaledLabel StartInvoiceDateLabel;
        internal StyledComboBox Group3Box;
        internal ScaledLabel Group3Label;
        internal StyledComboBox Group2Box;
        internal ScaledLabel Group2Label;
        internal StyledComboBox Group1Box;
        internal ScaledLabel Group1Label;

        /// <summary>
        /// Host tab page passed to the constructor. Its Session is pointed back at this form, its
        /// flags enable the three actions OnSettingsApplied handles, and its Title captions both
        /// the progress dialog and the load-time check.
        /// </summary>
        private CustomTabPage tabPage;
        /// <summary>
        /// Rows of the most recent query. BuildReportSections replaces it and ExportReport reads
        /// it, so the two must run in that order on the same instance for each report.
        /// </summary>
        private RowCursor cursor;
        /// <summary>
        /// Document-type text spliced directly into the query condition. It is set in
        /// Base_Form_Load from reportKind, and is left unset when reportKind matches neither known
        /// kind.
        /// </summary>
        private string documentType;
        /// <summary>
        /// Multiplier applied to every amount written to the sheet: minus one for one report kind
        /// and plus one for the other. For example, a stored 150.00 is written as -150.00 under the
        /// minus-one kind.
        /// </summary>
        private decimal amountSign;
        /// <summary>
        /// Report kind given to the constructor. It picks the settings in Base_Form_Load, is the
        /// key ReportHelpers.QuerySingle uses to supply the group lists, and chooses the sheet
        /// title text in ExportReport.
        /// </summary>
        private string reportKind;
        /// <summary>
        /// Search mode handed to every AccountSearchForm opened from this form; it is set per
        /// report kind in Base_Form_Load.
        /// </summary>
        private AccountSearchForm.SearchMode searchMode;
        /// <summary>
        /// Translation key whose text replaces the placeholder in both customer-code labels; it is
        /// set per report kind in Base_Form_Load.
        /// </summary>
        private string codeLabelKey;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base control is disposed even if disposing the
            // component container throws. The container itself is released only on an explicit
            // dispose, when disposing is true.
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
        /// Creates every control, attaches its handlers and lays it out, with the filter inputs in
        /// one column and the four action buttons along the bottom at y 591. Only the two
        /// customer-code boxes get key and validation handlers; the date, group, language and
        /// printer boxes are read only when CreateReportParameters runs. The report-date box uses
        /// the FirstDayOfWeek fill preset and the two invoice-date boxes use Blank, which Form_Load
        /// re-applies on every reset. Both code boxes force upper case and take at most 12
        /// characters.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            Button_Reset = new ScalingButton();
            Button_Print = new ScalingButton();
            ComboBox_Language = new StyledComboBox();
            Label_Language = new ScaledLabel();
            Button_SearchEndCustCode = new ScalingButton();
            TextBox_EndCustCode = new OverwriteTextBox();
            EndCustomerCodeLabel = new ScaledLabel();
            SearchStartCustomerButton = new ScalingButton();
            StartCustomerCodeBox = new OverwriteTextBox();
            StartCustomerCodeLabel = new ScaledLabel();
            DateBox_ReportDate = new DateTextBox();
            Label_ReportDate = new ScaledLabel();
            ComboBox_Printer = new StyledComboBox();
            Label_Printer = new ScaledLabel();
            Button_Test = new ScalingButton();
            Button_Preview = new ScalingButton();
            DateBox_EndInvoiceDate = new DateTextBox();
            EndInvoiceDateLabel = new ScaledLabel();
            StartInvoiceDateBox = new DateTextBox();
            StartInvoiceDateLabel = new ScaledLabel();
            Group3Box = new StyledComboBox();
            Group3Label = new ScaledLabel();
            Group2Box = new StyledComboBox();
            Group2Label = new ScaledLabel();
            Group1Box = new StyledComboBox();
            Group1Label = new ScaledLabel();

            Button_Reset.Click += Button_Reset_AttributeClick;
            Button_Print.Click += Button_Print_AttributeClick;
            Button_SearchEndCustCode.Click += Button_SearchEndCustCode_AttributeClick;
            TextBox_EndCustCode.KeyPress += TextBox_EndCustCode_KeyPress;
            SearchStartCustomerButton.Click += Button_SearchStartCustCode_AttributeClick;
            StartCustomerCodeBox.KeyPress += TextBox_StartCustCode_KeyPress;
            StartCustomerCodeBox.Validated += TextBox_StartCustCode_AttributeValidated;
            Button_Test.Click += Button_Test_AttributeClick;
            Button_Preview.Click += Button_Preview_AttributeClick;

            this.SuspendLayout();
            //
            // Button_Reset
            //
            Button_Reset.Armed = true;
            Button_Reset.ScalingEnabled = true;
            Button_Reset.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            Button_Reset.HeightOffset = 0;
            Button_Reset.Location = new Point(11, 591);
            Button_Reset.Margin = new Padding(2, 28, 2, 2);
            Button_Reset.Name = StringTable.uL();
            Button_Reset.LeftOffset = 0;
            Button_Reset.WidthOffset = 0;
            Button_Reset.Size = new Size(110, 24);
            Button_Reset.TabIndex = 190;
            Button_Reset.TabStop = false;
            Button_Reset.Text = StringTable.ul();
            Button_Reset.ToolTipText = StringTable.GetText4();
            Button_Reset.UseVisualStyleBackColor = true;
            //
            // Button_Print
            //
            Button_Print.Armed = true;
            Button_Print.ScalingEnabled = true;
            Button_Print.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            Button_Print.HeightOffset = 0;
            Button_Print.Location = new Point(239, 591);
            Button_Print.Margin = new Padding(2, 28, 2, 2);
            Button_Print.Name = StringTable.uM();
            Button_Print.LeftOffset = 0;
            Button_Print.WidthOffset = 0;
            Button_Print.Size = new Size(110, 24);
            Button_Print.TabIndex = 189;
            Button_Print.TabStop = false;
            Button_Print.Text = StringTable.um();
            Button_Print.ToolTipText = StringTable.GetText4();
            Button_Print.UseVisualStyleBackColor = true;
            //
            // ComboBox_Language
            //
            ComboBox_Language.SetEnabled(true);
            ComboBox_Language.BackColor = SystemColors.Window;
            ComboBox_Language.SetNormalBackColor(SystemColors.Window);
            ComboBox_Language.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            ComboBox_Language.DrawMode = DrawMode.OwnerDrawVariable;
            ComboBox_Language.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBox_Language.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ComboBox_Language.ForeColor = SystemColors.WindowText;
            ComboBox_Language.SetNormalForeColor(SystemColors.WindowText);
            ComboBox_Language.SetDisabledForeColor(SystemColors.WindowText);
            ComboBox_Language.FormattingEnabled = true;
            ComboBox_Language.SetOwnerDrawEnabled(false);
            ComboBox_Language.ItemHeight = 20;
            ComboBox_Language.SetListOffset(0);
            ComboBox_Language.Location = new Point(175, 282);
            ComboBox_Language.Margin = new Padding(2);
            ComboBox_Language.Name = StringTable.uN();
            ComboBox_Language.SetLeftOffset(0);
            ComboBox_Language.SetWidthOffset(0);
            ComboBox_Language.Size = new Size(146, 26);
            ComboBox_Language.TabIndex = 208;
            ComboBox_Language.SetStoredText(StringTable.GetText4());
            //
            // Label_Language
            //
            Label_Language.SetAppendTitleSuffix(true);
            Label_Language.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Label_Language.Location = new Point(11, 285);
            Label_Language.Margin = new Padding(2);
            Label_Language.Name = StringTable.un();
            Label_Language.SetLeftOffset(0);
            Label_Language.SetWidthOffset(0);
            Label_Language.Size = new Size(160, 22);
            Label_Language.TabIndex = 207;
            Label_Language.Text = StringTable.uO();
            Label_Language.SetHintText(StringTable.GetText4());
            //
            // Button_SearchEndCustCode
            //
            Button_SearchEndCustCode.Armed = true;
            Button_SearchEndCustCode.ScalingEnabled = true;
            Button_SearchEndCustCode.BackColor = Color.Transparent;
            Button_SearchEndCustCode.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            Button_SearchEndCustCode.Image = (Image)AppResources.GetBitmap81();
            Button_SearchEndCustCode.HeightOffset = 0;
            Button_SearchEndCustCode.Location = new Point(299, 84);
            Button_SearchEndCustCode.Margin = new Padding(2);
            Button_SearchEndCustCode.Name = StringTable.vj();
            Button_SearchEndCustCode.LeftOffset = 0;
            Button_SearchEndCustCode.WidthOffset = 0;
            Button_SearchEndCustCode.Size = new Size(22, 22);
            Button_SearchEndCustCode.TabIndex = 206;
            Button_SearchEndCustCode.TabStop = false;
            Button_SearchEndCustCode.ToolTipText = StringTable.GetText4();
            Button_SearchEndCustCode.UseVisualStyleBackColor = true;
            //
            // TextBox_EndCustCode
            //
            TextBox_EndCustCode.SetEditable(true);
            TextBox_EndCustCode.BackColor = SystemColors.Window;
            TextBox_EndCustCode.SetDefaultBackColor(SystemColors.Window);
            TextBox_EndCustCode.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            TextBox_EndCustCode.CharacterCasing = CharacterCasing.Upper;
            TextBox_EndCustCode.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            TextBox_EndCustCode.ForeColor = SystemColors.WindowText;
            TextBox_EndCustCode.SetDefaultForeColor(SystemColors.WindowText);
            TextBox_EndCustCode.SetReadOnlyForeColor(SystemColors.WindowText);
            TextBox_EndCustCode.SetChangedSinceEnter(false);
            TextBox_EndCustCode.SetCursorPosition(0);
            TextBox_EndCustCode.Location = new Point(175, 84);
            TextBox_EndCustCode.Margin = new Padding(2);
            TextBox_EndCustCode.MaxLength = 12;
            TextBox_EndCustCode.Name = StringTable.vK();
            TextBox_EndCustCode.SetLastSelectionStart(0);
            TextBox_EndCustCode.SetLastSelectionLength(0);
            TextBox_EndCustCode.Size = new Size(120, 22);
            TextBox_EndCustCode.TabIndex = 205;
            TextBox_EndCustCode.SetStoredTag(StringTable.GetText4());
            TextBox_EndCustCode.WordWrap = false;
            //
            // EndCustomerCodeLabel
            //
            EndCustomerCodeLabel.SetAppendTitleSuffix(true);
            EndCustomerCodeLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            EndCustomerCodeLabel.Location = new Point(11, 87);
            EndCustomerCodeLabel.Margin = new Padding(2);
            EndCustomerCodeLabel.Name = StringTable.vk();
            EndCustomerCodeLabel.SetLeftOffset(0);
            EndCustomerCodeLabel.SetWidthOffset(0);
            EndCustomerCodeLabel.Size = new Size(160, 22);
            EndCustomerCodeLabel.TabIndex = 204;
            EndCustomerCodeLabel.Text = StringTable.vL();
            EndCustomerCodeLabel.SetHintText(StringTable.GetText4());
            //
            // SearchStartCustomerButton
            //
            SearchStartCustomerButton.Armed = true;
            SearchStartCustomerButton.ScalingEnabled = true;
            SearchStartCustomerButton.BackColor = Color.Transparent;
            SearchStartCustomerButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            SearchStartCustomerButton.Image = (Image)AppResources.GetBitmap81();
            SearchStartCustomerButton.HeightOffset = 0;
            SearchStartCustomerButton.Location = new Point(299, 58);
            SearchStartCustomerButton.Margin = new Padding(2);
            SearchStartCustomerButton.Name = StringTable.vl();
            SearchStartCustomerButton.LeftOffset = 0;
            SearchStartCustomerButton.WidthOffset = 0;
            SearchStartCustomerButton.Size = new Size(22, 22);
            SearchStartCustomerButton.TabIndex = 203;
            SearchStartCustomerButton.TabStop = false;
            SearchStartCustomerButton.ToolTipText = StringTable.GetText4();
            SearchStartCustomerButton.UseVisualStyleBackColor = true;
            //
            // StartCustomerCodeBox
            //
            StartCustomerCodeBox.SetEditable(true);
            StartCustomerCodeBox.BackColor = SystemColors.Window;
            StartCustomerCodeBox.SetDefaultBackColor(SystemColors.Window);
            StartCustomerCodeBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            StartCustomerCodeBox.CharacterCasing = CharacterCasing.Upper;
            StartCustomerCodeBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            StartCustomerCodeBox.ForeColor = SystemColors.WindowText;
            StartCustomerCodeBox.SetDefaultForeColor(SystemColors.WindowText);
            StartCustomerCodeBox.SetReadOnlyForeColor(SystemColors.WindowText);
            StartCustomerCodeBox.SetChangedSinceEnter(false);
            StartCustomerCodeBox.SetCursorPosition(0);
            StartCustomerCodeBox.Location = new Point(175, 58);
            StartCustomerCodeBox.Margin = new Padding(2);
            StartCustomerCodeBox.MaxLength = 12;
            StartCustomerCodeBox.Name = StringTable.vM();
            StartCustomerCodeBox.SetLastSelectionStart(0);
            StartCustomerCodeBox.SetLastSelectionLength(0);
            StartCustomerCodeBox.Size = new Size(120, 22);
            StartCustomerCodeBox.TabIndex = 202;
            StartCustomerCodeBox.SetStoredTag(StringTable.GetText4());
            StartCustomerCodeBox.WordWrap = false;
            //
            // StartCustomerCodeLabel
            //
            StartCustomerCodeLabel.SetAppendTitleSuffix(true);
            StartCustomerCodeLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            StartCustomerCodeLabel.Location = new Point(11, 61);
            StartCustomerCodeLabel.Margin = new Padding(2);
            StartCustomerCodeLabel.Name = StringTable.vm();
            StartCustomerCodeLabel.SetLeftOffset(0);
            StartCustomerCodeLabel.SetWidthOffset(0);
            StartCustomerCodeLabel.Size = new Size(160, 22);
            StartCustomerCodeLabel.TabIndex = 201;
            StartCustomerCodeLabel.Text = StringTable.vN();
            StartCustomerCodeLabel.SetHintText(StringTable.GetText4());
            //
            // DateBox_ReportDate
            //
            DateBox_ReportDate.UseDateMask = false;
            DateBox_ReportDate.ControlEnabled = true;
            DateBox_ReportDate.BackColor = SystemColors.Window;
            DateBox_ReportDate.EnabledBackColor = SystemColors.Window;
            DateBox_ReportDate.DisabledBackColor = Color.FromArgb(255, 255, 208);
            DateBox_ReportDate.FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
            DateBox_ReportDate.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            DateBox_ReportDate.ForeColor = SystemColors.WindowText;
            DateBox_ReportDate.EnabledForeColor = SystemColors.WindowText;
            DateBox_ReportDate.DisabledForeColor = SystemColors.WindowText;
            DateBox_ReportDate.DateValue = new DateTime(0L);
            DateBox_ReportDate.SelectOnEnter = false;
            DateBox_ReportDate.CursorState = 0;
            DateBox_ReportDate.Location = new Point(175, 22);
            DateBox_ReportDate.Margin = new Padding(2);
            DateBox_ReportDate.MaxLength = 10;
            DateBox_ReportDate.Name = StringTable.vn();
            DateBox_ReportDate.CompactDate = StringTable.GetText4();
            DateBox_ReportDate.LeftInset = 0;
            DateBox_ReportDate.WidthInset = 0;
            DateBox_ReportDate.Size = new Size(100, 22);
            DateBox_ReportDate.TabIndex = 200;
            DateBox_ReportDate.Text = StringTable.CachedString260();
            DateBox_ReportDate.PlaceholderText = StringTable.GetText4();
            DateBox_ReportDate.WordWrap = false;
            //
            // Label_ReportDate
            //
            Label_ReportDate.SetAppendTitleSuffix(true);
            Label_ReportDate.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Label_ReportDate.Location = new Point(11, 25);
            Label_ReportDate.Margin = new Padding(2);
            Label_ReportDate.Name = StringTable.vO();
            Label_ReportDate.SetLeftOffset(0);
            Label_ReportDate.SetWidthOffset(0);
            Label_ReportDate.Size = new Size(157, 22);
            Label_ReportDate.TabIndex = 199;
            Label_ReportDate.Text = StringTable.vo();
            Label_ReportDate.SetHintText(StringTable.GetText4());
            //
            // ComboBox_Printer
            //
            ComboBox_Printer.SetEnabled(true);
            ComboBox_Printer.BackColor = SystemColors.Window;
            ComboBox_Printer.SetNormalBackColor(SystemColors.Window);
            ComboBox_Printer.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            ComboBox_Printer.DrawMode = DrawMode.OwnerDrawVariable;
            ComboBox_Printer.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBox_Printer.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ComboBox_Printer.ForeColor = SystemColors.WindowText;
            ComboBox_Printer.SetNormalForeColor(SystemColors.WindowText);
            ComboBox_Printer.SetDisabledForeColor(SystemColors.WindowText);
            ComboBox_Printer.FormattingEnabled = true;
            ComboBox_Printer.SetOwnerDrawEnabled(false);
            ComboBox_Printer.ItemHeight = 20;
            ComboBox_Printer.SetListOffset(0);
            ComboBox_Printer.Location = new Point(175, 312);
            ComboBox_Printer.Margin = new Padding(2);
            ComboBox_Printer.Name = StringTable.uu();
            ComboBox_Printer.SetLeftOffset(0);
            ComboBox_Printer.SetWidthOffset(0);
            ComboBox_Printer.Size = new Size(288, 26);
            ComboBox_Printer.Sorted = true;
            ComboBox_Printer.TabIndex = 210;
            ComboBox_Printer.SetStoredText(StringTable.GetText4());
            //
            // Label_Printer
            //
            Label_Printer.SetAppendTitleSuffix(true);
            Label_Printer.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Label_Printer.Location = new Point(11, 315);
            Label_Printer.Margin = new Padding(2);
            Label_Printer.Name = StringTable.uV();
            Label_Printer.SetLeftOffset(0);
            Label_Printer.SetWidthOffset(0);
            Label_Printer.Size = new Size(160, 22);
            Label_Printer.TabIndex = 209;
            Label_Printer.Text = StringTable.uv();
            Label_Printer.SetHintText(StringTable.GetText4());
            //
            // Button_Test
            //
            Button_Test.Armed = true;
            Button_Test.ScalingEnabled = true;
            Button_Test.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            Button_Test.HeightOffset = 0;
            Button_Test.Location = new Point(353, 591);
            Button_Test.Margin = new Padding(2, 28, 2, 2);
            Button_Test.Name = StringTable.Vb();
            Button_Test.LeftOffset = 0;
            Button_Test.WidthOffset = 0;
            Button_Test.Size = new Size(110, 24);
            Button_Test.TabIndex = 217;
            Button_Test.TabStop = false;
            Button_Test.Text = StringTable.VC();
            Button_Test.ToolTipText = StringTable.GetText4();
            Button_Test.UseVisualStyleBackColor = true;
            //
            // Button_Preview
            //
            Button_Preview.Armed = true;
            Button_Preview.ScalingEnabled = true;
            Button_Preview.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            Button_Preview.HeightOffset = 0;
            Button_Preview.Location = new Point(125, 591);
            Button_Preview.Margin = new Padding(2, 28, 2, 2);
            Button_Preview.Name = StringTable.uW();
            Button_Preview.LeftOffset = 0;
            Button_Preview.WidthOffset = 0;
            Button_Preview.Size = new Size(110, 24);
            Button_Preview.TabIndex = 218;
            Button_Preview.TabStop = false;
            Button_Preview.Text = StringTable.uw();
            Button_Preview.ToolTipText = StringTable.GetText4();
            Button_Preview.UseVisualStyleBackColor = true;
            //
            // DateBox_EndInvoiceDate
            //
            DateBox_EndInvoiceDate.UseDateMask = false;
            DateBox_EndInvoiceDate.ControlEnabled = true;
            DateBox_EndInvoiceDate.BackColor = SystemColors.Window;
            DateBox_EndInvoiceDate.EnabledBackColor = SystemColors.Window;
            DateBox_EndInvoiceDate.DisabledBackColor = Color.FromArgb(255, 255, 208);
            DateBox_EndInvoiceDate.FillMode = DateTextBox.DatePreset.Blank;
            DateBox_EndInvoiceDate.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            DateBox_EndInvoiceDate.ForeColor = SystemColors.WindowText;
            DateBox_EndInvoiceDate.EnabledForeColor = SystemColors.WindowText;
            DateBox_EndInvoiceDate.DisabledForeColor = SystemColors.WindowText;
            DateBox_EndInvoiceDate.DateValue = new DateTime(0L);
            DateBox_EndInvoiceDate.SelectOnEnter = false;
            DateBox_EndInvoiceDate.CursorState = 0;
            DateBox_EndInvoiceDate.Location = new Point(175, 146);
            DateBox_EndInvoiceDate.Margin = new Padding(2);
            DateBox_EndInvoiceDate.MaxLength = 10;
            DateBox_EndInvoiceDate.Name = StringTable.vP();
            DateBox_EndInvoiceDate.CompactDate = StringTable.GetText4();
            DateBox_EndInvoiceDate.LeftInset = 0;
            DateBox_EndInvoiceDate.WidthInset = 0;
            DateBox_EndInvoiceDate.Size = new Size(100, 22);
            DateBox_EndInvoiceDate.TabIndex = 226;
            DateBox_EndInvoiceDate.Text = StringTable.CachedString260();
            DateBox_EndInvoiceDate.PlaceholderText = StringTable.GetText4();
            DateBox_EndInvoiceDate.WordWrap = false;
            //
            // EndInvoiceDateLabel
            //
            EndInvoiceDateLabel.SetAppendTitleSuffix(true);
            EndInvoiceDateLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            EndInvoiceDateLabel.Location = new Point(11, 149);
            EndInvoiceDateLabel.Margin = new Padding(2);
            EndInvoiceDateLabel.Name = StringTable.vp();
            EndInvoiceDateLabel.SetLeftOffset(0);
            EndInvoiceDateLabel.SetWidthOffset(0);
            EndInvoiceDateLabel.Size = new Size(157, 22);
            EndInvoiceDateLabel.TabIndex = 225;
            EndInvoiceDateLabel.Text = StringTable.vQ();
            EndInvoiceDateLabel.SetHintText(StringTable.GetText4());
            //
            // StartInvoiceDateBox
            //
            StartInvoiceDateBox.UseDateMask = false;
            StartInvoiceDateBox.ControlEnabled = true;
            StartInvoiceDateBox.BackColor = SystemColors.Window;
            StartInvoiceDateBox.EnabledBackColor = SystemColors.Window;
            StartInvoiceDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
            StartInvoiceDateBox.FillMode = DateTextBox.DatePreset.Blank;
            StartInvoiceDateBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            StartInvoiceDateBox.ForeColor = SystemColors.WindowText;
            StartInvoiceDateBox.EnabledForeColor = SystemColors.WindowText;
            StartInvoiceDateBox.DisabledForeColor = SystemColors.WindowText;
            StartInvoiceDateBox.DateValue = new DateTime(0L);
            StartInvoiceDateBox.SelectOnEnter = false;
            StartInvoiceDateBox.CursorState = 0;
            StartInvoiceDateBox.Location = new Point(175, 120);
            StartInvoiceDateBox.Margin = new Padding(2);
            StartInvoiceDateBox.MaxLength = 10;
            StartInvoiceDateBox.Name = StringTable.vq();
            StartInvoiceDateBox.CompactDate = StringTable.GetText4();
            StartInvoiceDateBox.LeftInset = 0;
            StartInvoiceDateBox.WidthInset = 0;
            StartInvoiceDateBox.Size = new Size(100, 22);
            StartInvoiceDateBox.TabIndex = 224;
            StartInvoiceDateBox.Text = StringTable.CachedString260();
            StartInvoiceDateBox.PlaceholderText = StringTable.GetText4();
            StartInvoiceDateBox.WordWrap = false;
            //
            // StartInvoiceDateLabel
            //
            StartInvoiceDateLabel.SetAppendTitleSuffix(true);
            StartInvoiceDateLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            StartInvoiceDateLabel.Location = new Point(11, 123);
            StartInvoiceDateLabel.Margin = new Padding(2);
            StartInvoiceDateLabel.Name = StringTable.vR();
            StartInvoiceDateLabel.SetLeftOffset(0);
            StartInvoiceDateLabel.SetWidthOffset(0);
            StartInvoiceDateLabel.Size = new Size(157, 22);
            StartInvoiceDateLabel.TabIndex = 223;
            StartInvoiceDateLabel.Text = StringTable.vr();
            StartInvoiceDateLabel.SetHintText(StringTable.GetText4());
            //
            // Group3Box
            //
            Group3Box.SetEnabled(true);
            Group3Box.BackColor = SystemColors.Window;
            Group3Box.SetNormalBackColor(SystemColors.Window);
            Group3Box.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            Group3Box.DrawMode = DrawMode.OwnerDrawVariable;
            Group3Box.DropDownStyle = ComboBoxStyle.DropDownList;
            Group3Box.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Group3Box.ForeColor = SystemColors.WindowText;
            Group3Box.SetNormalForeColor(SystemColors.WindowText);
            Group3Box.SetDisabledForeColor(SystemColors.WindowText);
            Group3Box.FormattingEnabled = true;
            Group3Box.SetOwnerDrawEnabled(false);
            Group3Box.ItemHeight = 20;
            Group3Box.SetListOffset(0);
            Group3Box.Location = new Point(175, 242);
            Group3Box.Margin = new Padding(2);
            Group3Box.MaxLength = 12;
            Group3Box.Name = StringTable.vS();
            Group3Box.SetLeftOffset(0);
            Group3Box.SetWidthOffset(0);
            Group3Box.Size = new Size(180, 26);
            Group3Box.TabIndex = 235;
            Group3Box.SetStoredText(StringTable.GetText4());
            //
            // Group3Label
            //
            Group3Label.SetAppendTitleSuffix(true);
            Group3Label.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Group3Label.Location = new Point(11, 245);
            Group3Label.Margin = new Padding(2);
            Group3Label.Name = StringTable.vs();
            Group3Label.SetLeftOffset(0);
            Group3Label.SetWidthOffset(0);
            Group3Label.Size = new Size(160, 22);
            Group3Label.TabIndex = 234;
            Group3Label.Text = StringTable.vT();
            Group3Label.SetHintText(StringTable.GetText4());
            //
            // Group2Box
            //
            Group2Box.SetEnabled(true);
            Group2Box.BackColor = SystemColors.Window;
            Group2Box.SetNormalBackColor(SystemColors.Window);
            Group2Box.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            Group2Box.DrawMode = DrawMode.OwnerDrawVariable;
            Group2Box.DropDownStyle = ComboBoxStyle.DropDownList;
            Group2Box.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Group2Box.ForeColor = SystemColors.WindowText;
            Group2Box.SetNormalForeColor(SystemColors.WindowText);
            Group2Box.SetDisabledForeColor(SystemColors.WindowText);
            Group2Box.FormattingEnabled = true;
            Group2Box.SetOwnerDrawEnabled(false);
            Group2Box.ItemHeight = 20;
            Group2Box.SetListOffset(0);
            Group2Box.Location = new Point(175, 212);
            Group2Box.Margin = new Padding(2);
            Group2Box.MaxLength = 12;
            Group2Box.Name = StringTable.vt();
            Group2Box.SetLeftOffset(0);
            Group2Box.SetWidthOffset(0);
            Group2Box.Size = new Size(180, 26);
            Group2Box.TabIndex = 233;
            Group2Box.SetStoredText(StringTable.GetText4());
            //
            // Group2Label
            //
            Group2Label.SetAppendTitleSuffix(true);
            Group2Label.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Group2Label.Location = new Point(11, 215);
            Group2Label.Margin = new Padding(2);
            Group2Label.Name = StringTable.vU();
            Group2Label.SetLeftOffset(0);
            Group2Label.SetWidthOffset(0);
            Group2Label.Size = new Size(160, 22);
            Group2Label.TabIndex = 232;
            Group2Label.Text = StringTable.vu();
            Group2Label.SetHintText(StringTable.GetText4());
            //
            // Group1Box
            //
            Group1Box.SetEnabled(true);
            Group1Box.BackColor = SystemColors.Window;
            Group1Box.SetNormalBackColor(SystemColors.Window);
            Group1Box.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            Group1Box.DrawMode = DrawMode.OwnerDrawVariable;
            Group1Box.DropDownStyle = ComboBoxStyle.DropDownList;
            Group1Box.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Group1Box.ForeColor = SystemColors.WindowText;
            Group1Box.SetNormalForeColor(SystemColors.WindowText);
            Group1Box.SetDisabledForeColor(SystemColors.WindowText);
            Group1Box.FormattingEnabled = true;
            Group1Box.SetOwnerDrawEnabled(false);
            Group1Box.ItemHeight = 20;
            Group1Box.SetListOffset(0);
            Group1Box.Location = new Point(175, 182);
            Group1Box.Margin = new Padding(2);
            Group1Box.MaxLength = 12;
            Group1Box.Name = StringTable.vV();
            Group1Box.SetLeftOffset(0);
            Group1Box.SetWidthOffset(0);
            Group1Box.Size = new Size(180, 26);
            Group1Box.TabIndex = 231;
            Group1Box.SetStoredText(StringTable.GetText4());
            //
            // Group1Label
            //
            Group1Label.SetAppendTitleSuffix(true);
            Group1Label.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Group1Label.Location = new Point(11, 185);
            Group1Label.Margin = new Padding(2);
            Group1Label.Name = StringTable.vv();
            Group1Label.SetLeftOffset(0);
            Group1Label.SetWidthOffset(0);
            Group1Label.Size = new Size(160, 22);
            Group1Label.TabIndex = 230;
            Group1Label.Text = StringTable.vW();
            Group1Label.SetHintText(StringTable.GetText4());
            //
            // InvoiceReportForm
            //
            this.Controls.Add(Group3Box);
            this.Controls.Add(Group3Label);
            this.Controls.Add(Group2Box);
            this.Controls.Add(Group2Label);
            this.Controls.Add(Group1Box);
            this.Controls.Add(Group1Label);
            this.Controls.Add(DateBox_EndInvoiceDate);
            this.Controls.Add(EndInvoiceDateLabel);
            this.Controls.Add(StartInvoiceDateBox);
            this.Controls.Add(StartInvoiceDateLabel);
            this.Controls.Add(Button_Preview);
            this.Controls.Add(Button_Test);
            this.Controls.Add(ComboBox_Printer);
            this.Controls.Add(Label_Printer);
            this.Controls.Add(ComboBox_Language);
            this.Controls.Add(Label_Language);
            this.Controls.Add(Button_SearchEndCustCode);
            this.Controls.Add(TextBox_EndCustCode);
            this.Controls.Add(EndCustomerCodeLabel);
            this.Controls.Add(SearchStartCustomerButton);
            this.Controls.Add(StartCustomerCodeBox);
            this.Controls.Add(StartCustomerCodeLabel);
            this.Controls.Add(DateBox_ReportDate);
            this.Controls.Add(Label_ReportDate);
            this.Controls.Add(Button_Reset);
            this.Controls.Add(Button_Print);
            this.Name = StringTable.XF();
            this.Padding = new Padding(9);
            base.WriteStoredOffsetY(200);
            this.Size = new Size(1232, 626);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The Load handler is attached before the controls are built, so Base_Form_Load fires when
        /// the control first loads. tabPage is assigned only after InitializeComponent, and r must
        /// not be null because its Session is set right away, giving the page a reference back to
        /// this form.
        /// </summary>
        public InvoiceReportForm(CustomTabPage r, string s) //constructor
        {
            Load += Base_Form_Load;
            tabPage = null;
            InitializeComponent();

            reportKind = s;
            tabPage = r;
            tabPage.Session = this;
        }

        //Handles Button_Preview.Click
        private void Button_Preview_AttributeClick(object r, System.EventArgs s)
        {
            // TaskKind.None tells ExportReport to open the saved workbook rather than print it,
            // and no printer name is passed to the dialog.
            Produce_Report(Reports2.ProgressDialog.TaskKind.None);
        }

        //Handles Button_Print.Click
        private void Button_Print_AttributeClick(object r, System.EventArgs s)
        {
            // TaskKind.Idle makes Produce_Report pass the selected printer name to the dialog, and
            // makes ExportReport print through Excel and then delete the file.
            Produce_Report(Reports2.ProgressDialog.TaskKind.Idle);
        }

        //Runs the report through the progress dialog
        private void Produce_Report(Reports2.ProgressDialog.TaskKind r)
        {
            // The inputs are copied into one parameters object before the dialog opens, so the
            // export works from a single fixed set of values. The same object is passed to the
            // dialog, which hands it to ExportReport as its first argument.
            InvoiceReportForm.ReportParameters parameters = CreateReportParameters();
            parameters.Target = r;
            Reports2.ProgressDialog dialog = new Reports2.ProgressDialog(tabPage.Title, r, parameters);
            // ExportReport is the work the dialog runs. It returns false when cancellation is
            // requested and true otherwise, including when the query returns no rows.
            dialog.SetPredicate(new Reports2.ProgressDialog.WorkerPredicate(ExportReport));
            if (r == Reports2.ProgressDialog.TaskKind.Idle)
            {
                dialog.SetPrinterName(ComboBox_Printer.Text);
            }
            // ShowDialog blocks until the dialog closes. Form_Load then resets every input to its
            // defaults whatever the outcome, so each run starts from a fresh form.
            dialog.ShowDialog();
            Form_Load();
        }

        //Resets the form
        private void Button_Reset_AttributeClick(object r, System.EventArgs s)
        {
            // Resetting reruns Form_Load, which reloads the three group lists from
            // ReportHelpers.QuerySingle and re-applies the date fill presets.
            Form_Load();
        }

        //Handles Button_SearchEndCustCode.Click
        private void Button_SearchEndCustCode_AttributeClick(object r, System.EventArgs s)
        {
            // Both search buttons share Search_Customer, which writes the chosen code into the box
            // it is given.
            Search_Customer(TextBox_EndCustCode);
        }

        //Handles SearchStartCustomerButton.Click
        private void Button_SearchStartCustCode_AttributeClick(object r, System.EventArgs s)
        {
            Search_Customer(StartCustomerCodeBox);
        }

        /// <summary>
        /// Runs ExportReport directly on the calling thread, without a progress dialog or
        /// background worker, so there is no progress and no cancellation. Target None means the
        /// result opens as a preview. Base_Form_Load hides this button unless a debugger is
        /// attached.
        /// </summary>
        private void Button_Test_AttributeClick(object r, System.EventArgs s)
        {
            InvoiceReportForm.ReportParameters parameters = CreateReportParameters();
            parameters.Target = Reports2.ProgressDialog.TaskKind.None;
            ExportReport(parameters, null, null);

            Form_Load();
        }

        /// <summary>
        /// Maps three tab-page flags to button clicks: Slot2 to reset, Slot3 to preview and Slot4
        /// to print. Any other flag is ignored. TryClick goes through each button's own Click
        /// handler, so the same code paths as a mouse click run.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag r)
        {
            switch (r)
            {
                case CustomTabPage.TabPageFlag.Slot2:
                    {
                        Button_Reset.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot3:
                    {
                        Button_Preview.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot4:
                    {
                        Button_Print.TryClick();
                        break;
                    }
            }
        }

        /// <summary>
        /// Turns on exactly the three flags that OnSettingsApplied handles. It is called only after
        /// the load-time check in Base_Form_Load succeeds.
        /// </summary>
        private void Set_Valid_Transitions()
        {
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
        }

        /// <summary>
        /// Builds a query description in a SchemaNode from text fragments made by ActiveStore
        /// helpers, then runs it and stores the rows in cursor. mainTable, joinTable and groupTable
        /// each carry a join condition in Format. The query text is split across Name (the column
        /// list), Alias (the condition), Source (the groupBy text), Target (the four computed
        /// aliases joined by OR) and Mapping (the orderBy text). Progress is reported at 20 once
        /// the query returns. The method returns false only if cancellation is pending at that
        /// point.
        /// </summary>
        public bool BuildReportSections(object r, Reports2.ProgressDialog s, System.ComponentModel.BackgroundWorker t) //worker function
        {
            InvoiceReportForm.ReportParameters parameters = (InvoiceReportForm.ReportParameters)r;

            ColumnDef mainTable = new ColumnDef();
            ColumnDef joinTable = new ColumnDef();
            ColumnDef groupTable = new ColumnDef();
            SchemaNode query = new SchemaNode();

            mainTable.Reset();
            mainTable.Name = StartupChecks.DataSource;
            mainTable.Type = StartupChecks.SessionToken;
            mainTable.Length = StringTable.CachedString845();
            mainTable.Decimals = StringTable.CachedString999();
            // The first three AND-ed terms match the same column, CachedString849, CachedString851
            // and CachedString852, between the CachedString999 and CachedString846 tables. The
            // fourth term tests CachedString999's CachedString853 column with the vx fragment
            // alone.
            string condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString851()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString851());
            condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString852()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852());
            condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString853()) + StringTable.vx();
            mainTable.Format = condition;

            joinTable.Reset();
            joinTable.Name = StartupChecks.DataSource;
            joinTable.Type = StartupChecks.SessionToken;
            joinTable.Length = StringTable.CachedString866();
            joinTable.Decimals = StringTable.VE();
            // joinTable and groupTable each join the CachedString846 table on the single
            // CachedString849 column, against the VE and Ve tables respectively.
            joinTable.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            groupTable.Reset();
            groupTable.Name = StartupChecks.DataSource;
            groupTable.Type = StartupChecks.SessionToken;
            groupTable.Length = StringTable.CachedString862();
            groupTable.Decimals = StringTable.Ve();
            groupTable.Format = StartupChecks.ActiveStore.TableColumn(StringTable.Ve(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString845();
            query.Label = StringTable.CachedString846();

            // Plain columns come first: three from VE and four from CachedString846. lZ and lz are
            // the two name columns ExportReport chooses between, and CachedString369 is the
            // currency it groups on.
            string columns = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849());
            columns += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.lZ());
            columns += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.lz());
            columns += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856());
            columns += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852());
            columns += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.Ly());
            columns += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());

            // Four conditional columns follow, forming a two-by-two grid. Two source amounts, lb
            // and CachedString854, are each split by whether the Ly date compares to ReportDate
            // with the CachedString859 operator or the CachedString229 operator. The
            // CachedString856 test against ReportDate is the same in all four. Their aliases Xf,
            // XG, Xg and XH are what ExportReport reads back and what the OR-ed alias text in
            // Target tests.
            string subCondition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(parameters.ReportDate) + StringTable.CachedString216();
            subCondition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            subCondition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Ly()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(parameters.ReportDate) + StringTable.CachedString216();
            string subColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb());
            string subExtra = StringTable.CachedString272();
            string subQuery = StartupChecks.ActiveStore.IfExpression(subCondition, subColumn, subExtra);
            columns += StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(subQuery, StringTable.Xf());

            subCondition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(parameters.ReportDate) + StringTable.CachedString216();
            subCondition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            subCondition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Ly()) + StringTable.CachedString229() + StartupChecks.ActiveStore.EscapeValue(parameters.ReportDate) + StringTable.CachedString216();
            subColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb());
            subExtra = StringTable.CachedString272();
            subQuery = StartupChecks.ActiveStore.IfExpression(subCondition, subColumn, subExtra);
            columns += StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(subQuery, StringTable.XG());

            subCondition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(parameters.ReportDate) + StringTable.CachedString216();
            subCondition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            subCondition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Ly()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(parameters.ReportDate) + StringTable.CachedString216();
            subColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            subExtra = StringTable.CachedString272();
            subQuery = StartupChecks.ActiveStore.IfExpression(subCondition, subColumn, subExtra);
            columns += StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(subQuery, StringTable.Xg());

            subCondition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(parameters.ReportDate) + StringTable.CachedString216();
            subCondition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            subCondition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Ly()) + StringTable.CachedString229() + StartupChecks.ActiveStore.EscapeValue(parameters.ReportDate) + StringTable.CachedString216();
            subColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            subExtra = StringTable.CachedString272();
            subQuery = StartupChecks.ActiveStore.IfExpression(subCondition, subColumn, subExtra);
            columns += StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(subQuery, StringTable.XH());
            query.Name = columns;

            // Column slots 0 and 1 are always filled. Slot 2 is added only when a group filter is
            // set, because only the group conditions below refer to the Ve table. For example,
            // setting only Group2 still adds groupTable.
            query.SetColumnAt(0, mainTable);
            query.SetColumnAt(1, joinTable);
            if (parameters.Group1.Trim().Length != 0 || parameters.Group2.Trim().Length != 0 || parameters.Group3.Trim().Length != 0)
            {
                query.SetColumnAt(2, groupTable);
            }

            //adding the conditions
            condition = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString867()) + StringTable.CachedString215() + documentType + StringTable.CachedString216();
            // The base condition, begun on the line above, keeps VE rows whose CachedString867
            // equals documentType, which is inserted as-is and not passed through EscapeValue. It
            // also always requires the CachedString846 date to pass the CachedString859 test
            // against ReportDate.
            condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(parameters.ReportDate) + StringTable.CachedString216();

            //invoice date range
            if (!DateHelper.IsBlank(parameters.StartInvoiceDate) && DateHelper.IsBlank(parameters.EndInvoiceDate))
            {
                // The invoice-date range has three cases. Start only adds one term using the
                // CachedString857 operator, end only adds one term using CachedString859, and both
                // add the two terms. When both dates are blank, nothing is added, so the range is
                // unrestricted.
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(parameters.StartInvoiceDate) + StringTable.CachedString216();
            }
            else if (DateHelper.IsBlank(parameters.StartInvoiceDate) && !DateHelper.IsBlank(parameters.EndInvoiceDate))
            {
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(parameters.EndInvoiceDate) + StringTable.CachedString216();
            }
            else if (!DateHelper.IsBlank(parameters.StartInvoiceDate) && !DateHelper.IsBlank(parameters.EndInvoiceDate))
            {
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(parameters.StartInvoiceDate) + StringTable.CachedString216();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(parameters.EndInvoiceDate) + StringTable.CachedString216();
            }

            //customer code range
            if (parameters.StartCustomerCode.Trim().Length > 0 && parameters.EndCustomerCode.Trim().Length == 0)
            {
                // The customer range follows the same three cases as the dates, using the same
                // operator pair. Blankness is judged on trimmed text, but the untrimmed code is
                // what gets escaped into the condition.
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(parameters.StartCustomerCode) + StringTable.CachedString216();
            }
            else if (parameters.StartCustomerCode.Trim().Length == 0 && parameters.EndCustomerCode.Trim().Length > 0)
            {
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(parameters.EndCustomerCode) + StringTable.CachedString216();
            }
            else if (parameters.StartCustomerCode.Trim().Length > 0 && parameters.EndCustomerCode.Trim().Length > 0)
            {
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(parameters.StartCustomerCode) + StringTable.CachedString216();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(parameters.EndCustomerCode) + StringTable.CachedString216();
            }

            // Each non-blank group adds an equality on its own Ve column, CachedString222,
            // CachedString223 or CachedString224, and the terms are AND-ed together. For example,
            // Group1 "A" with Group3 "C" adds two terms and leaves Group2 unconstrained.
            if (parameters.Group1.Trim().Length != 0)
            {
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.Ve(), StringTable.CachedString222()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(parameters.Group1) + StringTable.CachedString216();
            }
            if (parameters.Group2.Trim().Length != 0)
            {
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.Ve(), StringTable.CachedString223()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(parameters.Group2) + StringTable.CachedString216();
            }
            if (parameters.Group3.Trim().Length != 0)
            {
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.Ve(), StringTable.CachedString224()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(parameters.Group3) + StringTable.CachedString216();
            }

            query.Alias = condition;
            // The grouping uses the customer column plus CachedString851 and CachedString852, so
            // each output row is one such combination with its conditional amounts aggregated.
            string groupBy = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            groupBy += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString851());
            groupBy += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852());
            query.Source = groupBy;

            // A row is kept only if at least one of the four computed aliases passes the Kq test;
            // rows where all four fail are dropped.
            string having = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.Xf()) + StringTable.Kq() + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            having += StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.XG()) + StringTable.Kq() + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            having += StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.Xg()) + StringTable.Kq() + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            having += StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.XH()) + StringTable.Kq();

            query.Target = having;
            // The ordering by customer, then currency, then date, then CachedString852 is what
            // lets ExportReport detect each customer-and-currency block as a run of adjacent rows.
            string orderBy = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            orderBy += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            orderBy += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856());
            orderBy += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852());
            query.Mapping = orderBy;
            query.Destination = StringTable.Wa();

            // Runs the query in the chosen language and replaces any cursor left from an earlier
            // run.
            cursor = new RowCursor(StartupChecks.ActiveStore.QueryTable(query, parameters.Language));

            // t is null when called from Button_Test, so progress and cancellation are skipped in
            // that case.
            if ((t != null))
            {
                if (t.CancellationPending)
                {
                    return false;
                }

                t.ReportProgress(20);
            }
            return true;
        }

        /// <summary>
        /// Produces the workbook. It runs BuildReportSections, copies a language-specific template
        /// to a file, fills the header cells and writes a block of rows plus a totals row for each
        /// customer and currency. It then saves the file and opens or prints it according to
        /// Target. It returns false on cancellation and true otherwise. An empty result returns
        /// true before any file is written, so nothing opens or prints.
        /// </summary>
        public bool ExportReport(object r, Reports2.ProgressDialog s = null, System.ComponentModel.BackgroundWorker t = null) //worker function
        {
            InvoiceReportForm.ReportParameters parameters = (InvoiceReportForm.ReportParameters)r;

            string path = null;
            // Row 6 marks the first block: its heading goes in the fixed cell Wd, and later blocks
            // write their own heading rows at the current row instead.
            int row = 6; //row number, start with row six

            if (!BuildReportSections(r, s, t))
            {
                return false;
            }

            if (cursor.Count() == 0)
            {
                return true;
            }

            // One of three embedded templates is chosen by the language label. The
            // ReportParameters default, CachedString320, matches the first branch.
            if (parameters.Language == StringTable.CachedString320())
            {
                path = Utilities.SaveBytesToFile(AppResources.GetBytes07(), StringTable.LoadString609(), null);
            }
            else if (parameters.Language == StringTable.CachedString291())
            {
                path = Utilities.SaveBytesToFile(AppResources.GetBytes08(), StringTable.LoadString609(), null);
            }
            else if (parameters.Language == StringTable.CachedString290())
            {
                path = Utilities.SaveBytesToFile(AppResources.GetBytes09(), StringTable.LoadString609(), null);
            }

            // The worksheet is looked up by the name Xh, the same name the Excel interop print
            // path uses further down.
            ExcelPackage package = new ExcelPackage(new System.IO.FileInfo(path));
            ExcelWorkbook workbook = package.Workbook;
            ExcelWorksheet sheet = workbook.Worksheets[StringTable.Xh()];

            //Filling in the header fields.
            sheet.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(parameters.Language);
            string text;
            // Title text is picked by reportKind, then its Wc placeholder is replaced with the
            // formatted report date. The second header line gets today's date in place of VM.
            if (reportKind == StringTable.lS())
            {
                text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.XI(), parameters.Language);
            }
            else
            {
                text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Xi(), parameters.Language);
            }
            text = text.Replace(StringTable.Wc(), DateHelper.FormatDate(parameters.ReportDate, StringTable.CachedString254()));
            sheet.Cells[StringTable.VK()].Value = text;
            text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Vl(), parameters.Language);
            text = text.Replace(StringTable.VM(), DateHelper.FormatDate(DateTime.Today, StringTable.CachedString254(), false));
            sheet.Cells[StringTable.XJ()].Value = text;

            // Moves the cursor to the first row. Both loops test cursor.IsEof() before reading, so the
            // inner loop can consume the last row without the outer loop reading past it.
            cursor.MoveFirst();
            while (!cursor.IsEof())
            {
                //store current customer and currency (to detect future "breaks")
                string customer = cursor.GetString(StringTable.CachedString849());
                // The customer code is kept untrimmed and the currency trimmed, matching exactly
                // how the inner loop compares them, so a block ends at the first row where either
                // value differs.
                string currency = cursor.GetString(StringTable.CachedString369()).Trim();

                //add customer info
                text = cursor.GetString(StringTable.CachedString849()).Trim() + StringTable.Xj();
                // For the CachedString290 language, a non-blank lz name is preferred. Otherwise a
                // non-blank lZ name is used, and if both are blank the heading holds only the code
                // followed by Xj. For example, language 290 with lz blank falls back to lZ.
                if (parameters.Language == StringTable.CachedString290() && cursor.GetString(StringTable.lz()).Trim().Length != 0)
                {
                    text += cursor.GetString(StringTable.lz()).Trim();
                }
                else if (cursor.GetString(StringTable.lZ()).Trim().Length != 0)
                {
                    text += cursor.GetString(StringTable.lZ()).Trim();
                }

                text += StringTable.LoadString443() + cursor.GetString(StringTable.CachedString369()).Trim() + StringTable.LoadString444();
                // A later block takes two rows before its data: a bold 12-point heading row, then
                // a copy of the Xk cells into the next row. With a heading at row 15, data starts
                // at row 17.
                if (row == 6)
                {
                    sheet.Cells[StringTable.Wd()].Value = text;
                    sheet.Cells[StringTable.Wd()].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                }
                else // adding customer breaker row
                {
                    sheet.Cells[StringTable.CachedString238() + row].Value = text;
                    sheet.Cells[StringTable.CachedString238() + row].Style.Font.Size = 12;
                    sheet.Cells[StringTable.CachedString238() + row + StringTable.XK() + row].Style.Font.Bold = true;
                    sheet.Cells[StringTable.CachedString238() + row].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                    ++row;
                    sheet.Cells[StringTable.Xk()].Copy(sheet.Cells[StringTable.CachedString238() + row]);
                    ++row;
                }

                // The block's first data row, which the totals formulas use as their lower bound.
                int sectionStart = row;
                while (!cursor.IsEof() && cursor.GetString(StringTable.CachedString849()) == customer && cursor.GetString(StringTable.CachedString369()).Trim() == currency)
                {
                    sheet.Cells[StringTable.CachedString238() + row].Value = DateHelper.FormatDate(cursor.GetString(StringTable.CachedString856()).Trim(), StringTable.CachedString254());
                    sheet.Cells[StringTable.Vp() + row].Value = cursor.GetString(StringTable.CachedString852()).Trim();
                    sheet.Cells[StringTable.CachedString306() + row].Value = DateHelper.FormatDate(cursor.GetString(StringTable.Ly()).Trim(), StringTable.CachedString254());
                    // Rows in a currency other than AppConfig.ReportFormat also fill the currency
                    // cell, the Xf and XG amounts and a per-row formula. Rows in the ReportFormat
                    // currency leave those cells blank and fill only the Xg and XH side. Every
                    // amount is multiplied by amountSign; for example, Xg of 200 under the
                    // minus-one kind becomes -200.
                    if (currency != AppConfig.ReportFormat)
                    {
                        sheet.Cells[StringTable.CachedString323() + row].Value = currency;
                        sheet.Cells[StringTable.VQ() + row].Value = amountSign * cursor.GetDecimal(StringTable.Xf());
                        sheet.Cells[StringTable.Vq() + row].Value = amountSign * cursor.GetDecimal(StringTable.XG());
                        sheet.Cells[StringTable.Wk() + row].Formula = StringTable.VR() + row + StringTable.Vs() + row + StringTable.LoadString444();
                    }

                    sheet.Cells[StringTable.WL() + row].Value = AppConfig.ReportFormat;
                    sheet.Cells[StringTable.CachedString307() + row].Value = amountSign * cursor.GetDecimal(StringTable.Xg());
                    sheet.Cells[StringTable.XL() + row].Value = amountSign * cursor.GetDecimal(StringTable.XH());
                    sheet.Cells[StringTable.Xl() + row].Formula = StringTable.XM() + row + StringTable.Xm() + row + StringTable.LoadString444();

                    // The row index advances before MoveNext, so the next record lands on the next
                    // sheet row and the loop test sees the new record.
                    ++row;
                    cursor.MoveNext();

                    if ((t != null))
                    {
                        if (t.CancellationPending)
                        {
                            return false;
                        }

                        // Progress spans 40 to 90 by how far the cursor has moved. For example,
                        // position 30 of 60 gives 40 + 0.5 × 50 = 65.
                        t.ReportProgress(checked((int)Math.Round(40d + (double)cursor.Position() / (double)cursor.Count() * 50d)));
                    }
                }

                //final line of subsection
                if (currency != AppConfig.ReportFormat)
                {
                    sheet.Cells[StringTable.CachedString306() + row].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.TR(), parameters.Language) + StringTable.CachedString217();
                    sheet.Cells[StringTable.CachedString306() + row].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                }
                else
                {
                    sheet.Cells[StringTable.Wk() + row].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.TR(), parameters.Language) + StringTable.CachedString217();
                    sheet.Cells[StringTable.Wk() + row].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                }
                if (currency != AppConfig.ReportFormat)
                {
                    sheet.Cells[StringTable.CachedString323() + row].Value = currency;
                    // The totals formulas span sectionStart through row - 1. For example, data
                    // rows 9 to 11 put the totals on row 12 with formulas over rows 9 to 11.
                    sheet.Cells[StringTable.VQ() + row].Formula = StringTable.VR() + sectionStart + StringTable.Vr() + (row - 1) + StringTable.LoadString444();
                    sheet.Cells[StringTable.Vq() + row].Formula = StringTable.VS() + sectionStart + StringTable.Vs() + (row - 1) + StringTable.LoadString444();
                    sheet.Cells[StringTable.Wk() + row].Formula = StringTable.XN() + sectionStart + StringTable.Xn() + (row - 1) + StringTable.LoadString444();
                }

                sheet.Cells[StringTable.WL() + row].Value = AppConfig.ReportFormat;
                sheet.Cells[StringTable.CachedString307() + row].Formula = StringTable.XM() + sectionStart + StringTable.WQ() + (row - 1) + StringTable.LoadString444();
                sheet.Cells[StringTable.XL() + row].Formula = StringTable.XO() + sectionStart + StringTable.Xm() + (row - 1) + StringTable.LoadString444();
                sheet.Cells[StringTable.Xl() + row].Formula = StringTable.Xo() + sectionStart + StringTable.XP() + (row - 1) + StringTable.LoadString444();

                // The data block gets a thin-border pass and then a hair-style pass with the other
                // flag set. The totals row gets thin plus double borders, starting at the currency
                // column for foreign currencies and at WL otherwise.
                ExcelCells.ApplyBorders(sheet, StringTable.CachedString238() + sectionStart + StringTable.XP() + (row - 1).ToString(), ExcelBorderStyle.Thin, true, true, true, true, true, false);
                ExcelCells.ApplyBorders(sheet, StringTable.CachedString238() + sectionStart + StringTable.XP() + (row - 1).ToString(), ExcelBorderStyle.Hair, false, false, false, false, false, true);
                if (currency != AppConfig.ReportFormat)
                {
                    ExcelCells.ApplyBorders(sheet, StringTable.CachedString323() + row + StringTable.XP() + row.ToString(), ExcelBorderStyle.Thin, true, false, true, true, true, true);
                    ExcelCells.ApplyBorders(sheet, StringTable.CachedString323() + row + StringTable.XP() + row.ToString(), ExcelBorderStyle.Double, false, true, false, false, false, false);
                }
                else
                {
                    ExcelCells.ApplyBorders(sheet, StringTable.WL() + row + StringTable.XP() + row.ToString(), ExcelBorderStyle.Thin, true, false, true, true, true, true);
                    ExcelCells.ApplyBorders(sheet, StringTable.WL() + row + StringTable.XP() + row.ToString(), ExcelBorderStyle.Double, false, true, false, false, false, false);
                }

                // Only the totals row is restyled: 24.3 points high, bold and vertically centred.
                sheet.Row(row).Height = 24.3;
                sheet.Row(row).Style.Font.Bold = true;
                sheet.Row(row).Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                if ((t != null))
                {
                    if (t.CancellationPending)
                    {
                        return false;
                    }

                    t.ReportProgress(checked((int)Math.Round(40d + (double)cursor.Position() / (double)cursor.Count() * 50d)));
                }

                // Skipping three rows leaves two empty rows after the totals, so a totals row at
                // 12 puts the next heading at 15.
                row += 3;
            }

            package.Save();
            // Preview opens the saved file with the shell's default handler and logs its path, and
            // the file stays on disk.
            if (parameters.Target == Reports2.ProgressDialog.TaskKind.None)
            {
                System.Diagnostics.Process.Start(path); //open the file in a new window
                AppHelpers.LogEvent(path);
            }
            else if (parameters.Target == Reports2.ProgressDialog.TaskKind.Idle)
            {
                // Initialize Excel
                var excel = new Reports2.ProgressDialog.ExcelSession();
                // For printing, the saved file is reopened through an Excel interop session and
                // its Xh sheet is printed. The workbook is then closed and the file deleted before
                // the session closes, so a print run leaves no workbook behind.
                var excelWorkbook = excel.ExcelApp.Workbooks.Open(path);
                ((Microsoft.Office.Interop.Excel._Workbook)excelWorkbook).Activate();
                var excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Sheets[StringTable.Xh()];
                ((Microsoft.Office.Interop.Excel._Worksheet)excelWorksheet).Activate();
                ((Microsoft.Office.Interop.Excel._Worksheet)excelWorksheet).PrintOut();

                ((Microsoft.Office.Interop.Excel._Workbook)excelWorkbook).Close();
                System.IO.File.Delete(path);
                excel.Close2();
            }

            if ((t != null))
            {
                // Progress reaches 100 only on the success path, after saving and opening or
                // printing.
                t.ReportProgress(100);
            }
            return true;
        }

        private void Form_Load()
        {
            // QuerySingle must return at least three string arrays, one per group box. Each array
            // also needs at least one item, because index 0 is selected right after filling.
            object[] r = ReportHelpers.QuerySingle(reportKind);

            DateBox_ReportDate.ApplyFillMode();
            StartCustomerCodeBox.Text = StringTable.GetText4();
            TextBox_EndCustCode.Text = StringTable.GetText4();
            StartInvoiceDateBox.ApplyFillMode();
            DateBox_EndInvoiceDate.ApplyFillMode();
            Group1Box.Items.Clear();
            string[] s = (string[])r[0];
            // The loops run from 0 to Length - 1 inclusive, adding every item in order. An array
            // with one item fills the box with just that entry, which is then selected.
            int t = s.Length - 1;
            for (int u = 0; u <= t; u = checked(u + 1))
                Group1Box.Items.Add(s[u]);
            ((System.Windows.Forms.ComboBox)Group1Box).SelectedIndex = 0;
            Group2Box.Items.Clear();
            s = (string[])r[1];
            int v = s.Length - 1;
            for (int u = 0; u <= v; u = checked(u + 1))
                Group2Box.Items.Add(s[u]);
            ((System.Windows.Forms.ComboBox)Group2Box).SelectedIndex = 0;
            Group3Box.Items.Clear();
            s = (string[])r[2];
            int w = s.Length - 1;
            for (int u = 0; u <= w; u = checked(u + 1))
                Group3Box.Items.Add(s[u]);
            ((System.Windows.Forms.ComboBox)Group3Box).SelectedIndex = 0;
            ((System.Windows.Forms.ComboBox)ComboBox_Language).SelectedIndex = 0;
            // The language box is reset to its first entry and the default printer is reselected.
            // Focus then returns to the report date, the first input.
            AppHelpers.SelectDefaultPrinter(ComboBox_Printer);
            DateBox_ReportDate.Focus();
        }

        //Validation for the base form and hiding the test button outside the debugger
        private void Base_Form_Load(object r, System.EventArgs s)
        {
            // If this check fails, the menus are reset and the selected tab is removed from the
            // desktop. The method returns without setting documentType or any other per-kind field
            // and without enabling the action flags.
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.Xh(), StringTable.st(), tabPage.Title, true, true))
            {
                base.ResetMenus();
                MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                return;
            }
            else
            {
                Set_Valid_Transitions();
                string kind = reportKind;
                // Two report kinds are handled. lr uses document type CachedString236, negated
                // amounts and the WildcardAny search. lS uses CachedString881, amounts as stored
                // and WildcardAll, and ExportReport also gives lS its own title text.
                if (kind == StringTable.lr())
                {
                    documentType = StringTable.CachedString236();
                    amountSign = decimal.MinusOne;
                    searchMode = AccountSearchForm.SearchMode.WildcardAny;
                    codeLabelKey = StringTable.tW();
                }
                else if (kind == StringTable.lS())
                {
                    documentType = StringTable.CachedString881();
                    amountSign = decimal.One;
                    searchMode = AccountSearchForm.SearchMode.WildcardAll;
                    codeLabelKey = StringTable.tx();
                }

                // The ty placeholder in both code labels is replaced with text translated from
                // codeLabelKey, using AppConfig.LastFileName as the language argument.
                StartCustomerCodeLabel.Text = StartCustomerCodeLabel.Text.Replace(StringTable.ty(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Xp(), codeLabelKey, AppConfig.LastFileName));
                EndCustomerCodeLabel.Text = EndCustomerCodeLabel.Text.Replace(StringTable.ty(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Xp(), codeLabelKey, AppConfig.LastFileName));
                if (!DataStore.DebuggerAttached)
                {
                    Button_Test.Visible = false;
                }
                // The language and printer lists must be filled before Form_Load, because
                // Form_Load selects index 0 in the language box and the default printer.
                AppHelpers.FillChoicesWithOption(ComboBox_Language, true);
                AppHelpers.LoadPrinterList(ComboBox_Printer);
                Form_Load();
            }
        }

        //Opens the customer search and puts the chosen code into the text box
        private void Search_Customer(OverwriteTextBox r)
        {
            // The search dialog opens modally with the mode for this report kind. On cancel, the
            // box keeps its text and only gets focus back with no selection.
            AccountSearchForm s = new AccountSearchForm(searchMode);
            if (s.ShowDialog() == DialogResult.Cancel)
            {
                s.Close();
                r.Focus();
                r.SelectionLength = 0;
            }
            else
            {
                // On a choice, the selected code replaces the box's text. The CachedString245
                // keystrokes are then sent to the box, which has just regained focus.
                r.Text = s.GetSelectedAccountCode();
                s.Close();
                r.Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Reads every input into a fresh parameters object. Dates come from IsoDate and groups
        /// from the combo boxes' displayed text. Language is the label GetModeLabelFor returns for
        /// the selected index, which is the value ExportReport compares against its three template
        /// choices. Target stays at its default until the caller sets it.
        /// </summary>
        public InvoiceReportForm.ReportParameters CreateReportParameters() //generate a data structure of inputs
        {
            InvoiceReportForm.ReportParameters r = new InvoiceReportForm.ReportParameters();
            r.ReportDate = DateBox_ReportDate.IsoDate;
            r.StartInvoiceDate = StartInvoiceDateBox.IsoDate;
            r.EndInvoiceDate = DateBox_EndInvoiceDate.IsoDate;
            r.StartCustomerCode = StartCustomerCodeBox.Text;
            r.EndCustomerCode = TextBox_EndCustCode.Text;
            r.Group1 = ((System.Windows.Forms.ComboBox)Group1Box).Text;
            r.Group2 = ((System.Windows.Forms.ComboBox)Group2Box).Text;
            r.Group3 = ((System.Windows.Forms.ComboBox)Group3Box).Text;
            r.Language = AppHelpers.GetModeLabelFor(((System.Windows.Forms.ComboBox)ComboBox_Language).SelectedIndex, true);
            r.Printer = ((System.Windows.Forms.ComboBox)ComboBox_Printer).Text;
            return r;
        }

        private void TextBox_EndCustCode_KeyPress(object r, System.Windows.Forms.KeyPressEventArgs s)
        {
            // Character 27 is Escape. It opens the customer search for this box, and Handled keeps
            // the key from reaching the text box.
            if (s.KeyChar == 27)
            {
                this.Search_Customer(TextBox_EndCustCode);
                s.Handled = true;
            }
        }

        private void TextBox_StartCustCode_KeyPress(object r, System.Windows.Forms.KeyPressEventArgs s)
        {
            if (s.KeyChar == 27)
            {
                this.Search_Customer(StartCustomerCodeBox);
                s.Handled = true;
            }
        }

        //Copies the start customer code into an empty end customer code
        private void TextBox_StartCustCode_AttributeValidated(object r, System.EventArgs s)
        {
            // The copy happens only when the end code is blank, so an end code the user typed is
            // kept. For example, start "A100" with a blank end becomes a range from A100 to A100.
            if (TextBox_EndCustCode.Text.Trim().Length == 0)
            {
                TextBox_EndCustCode.Text = StartCustomerCodeBox.Text;
            }
        }

        /// <summary>
        /// Value holder passed from the form to the progress dialog and on to the export code. The
        /// constructor gives every text field the GetText4 value except Language, which starts as
        /// the first template's label, CachedString320.
        /// </summary>
        public class ReportParameters
        {
            public ReportParameters()
            {
                reportDate = StringTable.GetText4();
                startCustomerCode = StringTable.GetText4();
                endCustomerCode = StringTable.GetText4();
                startInvoiceDate = StringTable.GetText4();
                endInvoiceDate = StringTable.GetText4();
                group1 = StringTable.GetText4();
                group2 = StringTable.GetText4();
                group3 = StringTable.GetText4();
                language = StringTable.CachedString320();
                printer = StringTable.GetText4();
            }

            public string ReportDate
            {
                get { return reportDate; }
                set { reportDate = value; }
            }

            public string StartCustomerCode
            {
                get { return startCustomerCode; }
                set { startCustomerCode = value; }
            }

            public string EndCustomerCode
            {
                get { return endCustomerCode; }
                set { endCustomerCode = value; }
            }

            public string StartInvoiceDate
            {
                get { return startInvoiceDate; }
                set { startInvoiceDate = value; }
            }

            public string EndInvoiceDate
            {
                get { return endInvoiceDate; }
                set { endInvoiceDate = value; }
            }

            public string Group1
            {
                get { return group1; }
                set { group1 = value; }
            }

            public string Group2
            {
                get { return group2; }
                set { group2 = value; }
            }

            public string Group3
            {
                get { return group3; }
                set { group3 = value; }
            }

            public string Language
            {
                get { return language; }
                set { language = value; }
            }

            public string Printer
            {
                get { return printer; }
                set { printer = value; }
            }

            /// <summary>
            /// Target is not set by the constructor, so it holds the enum's default until
            /// Produce_Report or Button_Test assigns it. ExportReport opens the file only for None
            /// and prints only for Idle.
            /// </summary>
            public Reports2.ProgressDialog.TaskKind Target
            {
                get { return target; }
                set { target = value; }
            }

            private string reportDate;
            private string startCustomerCode;
            private string endCustomerCode;
            private string startInvoiceDate;
            private string endInvoiceDate;
            private string group1;
            private string group2;
            private string group3;
            private string language;
            private string printer;
            private Reports2.ProgressDialog.TaskKind target;
        }
    }
}
