using App;
using App.Controls;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Reports2;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Branches
{
    [DesignerGenerated]
    public class ReportForm3 : FileDropControl
    {
        private IContainer components;
        [AccessedThroughProperty("ResetButton")]
        private ScalingButton _ResetButton;
        [AccessedThroughProperty("PrintButton")]
        private ScalingButton _PrintButton;
        [AccessedThroughProperty("LanguageComboBox")]
        private StyledComboBox _LanguageComboBox;
        [AccessedThroughProperty("LanguageLabel")]
        private ScaledLabel _LanguageLabel;
        [AccessedThroughProperty("SearchEndCustButton")]
        private ScalingButton _SearchEndCustButton;
        [AccessedThroughProperty("EndCustCodeTextBox")]
        private OverwriteTextBox _EndCustCodeTextBox;
        [AccessedThroughProperty("EndCustCodeLabel")]
        private ScaledLabel _EndCustCodeLabel;
        [AccessedThroughProperty("SearchStartCustButton")]
        private ScalingButton _SearchStartCustButton;
        [AccessedThroughProperty("StartCustCodeTextBox")]
        private OverwriteTextBox _StartCustCodeTextBox;
        [AccessedThroughProperty("StartCustCodeLabel")]
        private ScaledLabel _StartCustCodeLabel;
        [AccessedThroughProperty("ReportDateBox")]
        private DateTextBox _ReportDateBox;
        [AccessedThroughProperty("ReportDateLabel")]
        private ScaledLabel _ReportDateLabel;
        [AccessedThroughProperty("PrinterComboBox")]
        private StyledComboBox _PrinterComboBox;
        [AccessedThroughProperty("PrinterLabel")]
        private ScaledLabel _PrinterLabel;
        [AccessedThroughProperty("TestButton")]
        private ScalingButton _TestButton;
        [AccessedThroughProperty("PreviewButton")]
        private ScalingButton _PreviewButton;
        [AccessedThroughProperty("EndInvoiceDateBox")]
        private DateTextBox _EndInvoiceDateBox;
        [AccessedThroughProperty("EndInvoiceDateLabel")]
        private ScaledLabel _EndInvoiceDateLabel;
        [AccessedThroughProperty("StartInvoiceDateBox")]
        private DateTextBox _StartInvoiceDateBox;
        [AccessedThroughProperty("StartInvoiceDateLabel")]
        private ScaledLabel _StartInvoiceDateLabel;
        [AccessedThroughProperty("Group3ComboBox")]
        private StyledComboBox _Group3ComboBox;
        [AccessedThroughProperty("Group3Label")]
        private ScaledLabel _Group3Label;
        [AccessedThroughProperty("Group2ComboBox")]
        private StyledComboBox _Group2ComboBox;
        [AccessedThroughProperty("Group2Label")]
        private ScaledLabel _Group2Label;
        [AccessedThroughProperty("Group1ComboBox")]
        private StyledComboBox _Group1ComboBox;
        [AccessedThroughProperty("Group1Label")]
        private ScaledLabel _Group1Label;
        [AccessedThroughProperty("CurrencyComboBox")]
        private StyledComboBox _CurrencyComboBox;
        [AccessedThroughProperty("CurrencyLabel")]
        private ScaledLabel _CurrencyLabel;
        private CustomTabPage tabPage;
        private RowCursor reportRows;
        private string accountTypeCode;
        private decimal amountSign;
        private string formId;
        private AccountSearchForm.SearchMode searchMode;
        private string partyLabel;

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

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            ResetButton = new ScalingButton();
            PrintButton = new ScalingButton();
            LanguageComboBox = new StyledComboBox();
            LanguageLabel = new ScaledLabel();
            SearchEndCustButton = new ScalingButton();
            EndCustCodeTextBox = new OverwriteTextBox();
            EndCustCodeLabel = new ScaledLabel();
            SearchStartCustButton = new ScalingButton();
            StartCustCodeTextBox = new OverwriteTextBox();
            StartCustCodeLabel = new ScaledLabel();
            ReportDateBox = new DateTextBox();
            ReportDateLabel = new ScaledLabel();
            PrinterComboBox = new StyledComboBox();
            PrinterLabel = new ScaledLabel();
            TestButton = new ScalingButton();
            PreviewButton = new ScalingButton();
            EndInvoiceDateBox = new DateTextBox();
            EndInvoiceDateLabel = new ScaledLabel();
            StartInvoiceDateBox = new DateTextBox();
            StartInvoiceDateLabel = new ScaledLabel();
            Group3ComboBox = new StyledComboBox();
            Group3Label = new ScaledLabel();
            Group2ComboBox = new StyledComboBox();
            Group2Label = new ScaledLabel();
            Group1ComboBox = new StyledComboBox();
            Group1Label = new ScaledLabel();
            CurrencyComboBox = new StyledComboBox();
            CurrencyLabel = new ScaledLabel();
            SuspendLayout();
            ResetButton.Armed = true;
            ResetButton.ScalingEnabled = true;
            ResetButton.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            ResetButton.HeightOffset = 0;
            ResetButton.Location = new Point(11, 591);
            ResetButton.Margin = new Padding(2, 28, 2, 2);
            ResetButton.Name = StringTable.ResetButtonName();
            ResetButton.LeftOffset = 0;
            ResetButton.WidthOffset = 0;
            ResetButton.Size = new Size(110, 24);
            ResetButton.TabIndex = 190;
            ResetButton.TabStop = false;
            ResetButton.Text = StringTable.ResetCaption();
            ResetButton.ToolTipText = StringTable.GetText4();
            ResetButton.UseVisualStyleBackColor = true;
            PrintButton.Armed = true;
            PrintButton.ScalingEnabled = true;
            PrintButton.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            PrintButton.HeightOffset = 0;
            PrintButton.Location = new Point(239, 591);
            PrintButton.Margin = new Padding(2, 28, 2, 2);
            PrintButton.Name = StringTable.PrintButtonName();
            PrintButton.LeftOffset = 0;
            PrintButton.WidthOffset = 0;
            PrintButton.Size = new Size(110, 24);
            PrintButton.TabIndex = 189;
            PrintButton.TabStop = false;
            PrintButton.Text = StringTable.PrintCaption();
            PrintButton.ToolTipText = StringTable.GetText4();
            PrintButton.UseVisualStyleBackColor = true;
            LanguageComboBox.SetEnabled(true);
            LanguageComboBox.BackColor = SystemColors.Window;
            LanguageComboBox.SetNormalBackColor(SystemColors.Window);
            LanguageComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            LanguageComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            LanguageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            LanguageComboBox.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            LanguageComboBox.ForeColor = SystemColors.WindowText;
            LanguageComboBox.SetNormalForeColor(SystemColors.WindowText);
            LanguageComboBox.SetDisabledForeColor(SystemColors.WindowText);
            LanguageComboBox.FormattingEnabled = true;
            LanguageComboBox.SetOwnerDrawEnabled(false);
            LanguageComboBox.ItemHeight = 20;
            LanguageComboBox.SetListOffset(0);
            LanguageComboBox.Location = new Point(175, 322);
            LanguageComboBox.Margin = new Padding(2);
            LanguageComboBox.Name = StringTable.LanguageComboName();
            LanguageComboBox.SetLeftOffset(0);
            LanguageComboBox.SetWidthOffset(0);
            LanguageComboBox.Size = new Size(146, 26);
            LanguageComboBox.TabIndex = 208;
            LanguageComboBox.SetStoredText(StringTable.GetText4());
            LanguageLabel.SetAppendTitleSuffix(true);
            LanguageLabel.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            LanguageLabel.Location = new Point(11, 325);
            LanguageLabel.Margin = new Padding(2);
            LanguageLabel.Name = StringTable.LanguageLabelName();
            LanguageLabel.SetLeftOffset(0);
            LanguageLabel.SetWidthOffset(0);
            LanguageLabel.Size = new Size(160, 22);
            LanguageLabel.TabIndex = 207;
            LanguageLabel.Text = StringTable.LanguageCaption();
            LanguageLabel.SetHintText(StringTable.GetText4());
            SearchEndCustButton.Armed = true;
            SearchEndCustButton.ScalingEnabled = true;
            SearchEndCustButton.BackColor = Color.Transparent;
            SearchEndCustButton.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            SearchEndCustButton.Image = AppResources.GetBitmap81();
            SearchEndCustButton.HeightOffset = 0;
            SearchEndCustButton.Location = new Point(299, 84);
            SearchEndCustButton.Margin = new Padding(2);
            SearchEndCustButton.Name = StringTable.SearchEndCustButtonName();
            SearchEndCustButton.LeftOffset = 0;
            SearchEndCustButton.WidthOffset = 0;
            SearchEndCustButton.Size = new Size(22, 22);
            SearchEndCustButton.TabIndex = 206;
            SearchEndCustButton.TabStop = false;
            SearchEndCustButton.ToolTipText = StringTable.GetText4();
            SearchEndCustButton.UseVisualStyleBackColor = true;
            EndCustCodeTextBox.SetEditable(true);
            EndCustCodeTextBox.BackColor = SystemColors.Window;
            EndCustCodeTextBox.SetDefaultBackColor(SystemColors.Window);
            EndCustCodeTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            EndCustCodeTextBox.CharacterCasing = CharacterCasing.Upper;
            EndCustCodeTextBox.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            EndCustCodeTextBox.ForeColor = SystemColors.WindowText;
            EndCustCodeTextBox.SetDefaultForeColor(SystemColors.WindowText);
            EndCustCodeTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            EndCustCodeTextBox.SetChangedSinceEnter(false);
            EndCustCodeTextBox.SetCursorPosition(0);
            EndCustCodeTextBox.Location = new Point(175, 84);
            EndCustCodeTextBox.Margin = new Padding(2);
            EndCustCodeTextBox.MaxLength = 12;
            EndCustCodeTextBox.Name = StringTable.EndCustCodeBoxName();
            EndCustCodeTextBox.SetLastSelectionStart(0);
            EndCustCodeTextBox.SetLastSelectionLength(0);
            EndCustCodeTextBox.Size = new Size(120, 22);
            EndCustCodeTextBox.TabIndex = 205;
            EndCustCodeTextBox.SetStoredTag(StringTable.GetText4());
            EndCustCodeTextBox.WordWrap = false;
            EndCustCodeLabel.SetAppendTitleSuffix(true);
            EndCustCodeLabel.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            EndCustCodeLabel.Location = new Point(11, 87);
            EndCustCodeLabel.Margin = new Padding(2);
            EndCustCodeLabel.Name = StringTable.EndCustCodeLabelName();
            EndCustCodeLabel.SetLeftOffset(0);
            EndCustCodeLabel.SetWidthOffset(0);
            EndCustCodeLabel.Size = new Size(160, 22);
            EndCustCodeLabel.TabIndex = 204;
            EndCustCodeLabel.Text = StringTable.EndCustCodeCaption();
            EndCustCodeLabel.SetHintText(StringTable.GetText4());
            SearchStartCustButton.Armed = true;
            SearchStartCustButton.ScalingEnabled = true;
            SearchStartCustButton.BackColor = Color.Transparent;
            SearchStartCustButton.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            SearchStartCustButton.Image = AppResources.GetBitmap81();
            SearchStartCustButton.HeightOffset = 0;
            SearchStartCustButton.Location = new Point(299, 58);
            SearchStartCustButton.Margin = new Padding(2);
            SearchStartCustButton.Name = StringTable.SearchStartCustButtonName();
            SearchStartCustButton.LeftOffset = 0;
            SearchStartCustButton.WidthOffset = 0;
            SearchStartCustButton.Size = new Size(22, 22);
            SearchStartCustButton.TabIndex = 203;
            SearchStartCustButton.TabStop = false;
            SearchStartCustButton.ToolTipText = StringTable.GetText4();
            SearchStartCustButton.UseVisualStyleBackColor = true;
            StartCustCodeTextBox.SetEditable(true);
            StartCustCodeTextBox.BackColor = SystemColors.Window;
            StartCustCodeTextBox.SetDefaultBackColor(SystemColors.Window);
            StartCustCodeTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            StartCustCodeTextBox.CharacterCasing = CharacterCasing.Upper;
            StartCustCodeTextBox.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            StartCustCodeTextBox.ForeColor = SystemColors.WindowText;
            StartCustCodeTextBox.SetDefaultForeColor(SystemColors.WindowText);
            StartCustCodeTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            StartCustCodeTextBox.SetChangedSinceEnter(false);
            StartCustCodeTextBox.SetCursorPosition(0);
            StartCustCodeTextBox.Location = new Point(175, 58);
            StartCustCodeTextBox.Margin = new Padding(2);
            StartCustCodeTextBox.MaxLength = 12;
            StartCustCodeTextBox.Name = StringTable.StartCustCodeBoxName();
            StartCustCodeTextBox.SetLastSelectionStart(0);
            StartCustCodeTextBox.SetLastSelectionLength(0);
            StartCustCodeTextBox.Size = new Size(120, 22);
            StartCustCodeTextBox.TabIndex = 202;
            StartCustCodeTextBox.SetStoredTag(StringTable.GetText4());
            StartCustCodeTextBox.WordWrap = false;
            StartCustCodeLabel.SetAppendTitleSuffix(true);
            StartCustCodeLabel.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            StartCustCodeLabel.Location = new Point(11, 61);
            StartCustCodeLabel.Margin = new Padding(2);
            StartCustCodeLabel.Name = StringTable.StartCustCodeLabelName();
            StartCustCodeLabel.SetLeftOffset(0);
            StartCustCodeLabel.SetWidthOffset(0);
            StartCustCodeLabel.Size = new Size(160, 22);
            StartCustCodeLabel.TabIndex = 201;
            StartCustCodeLabel.Text = StringTable.StartCustCodeCaption();
            StartCustCodeLabel.SetHintText(StringTable.GetText4());
            ReportDateBox.UseDateMask = false;
            ReportDateBox.ControlEnabled = true;
            ReportDateBox.BackColor = SystemColors.Window;
            ReportDateBox.EnabledBackColor = SystemColors.Window;
            ReportDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
            ReportDateBox.FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
            ReportDateBox.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ReportDateBox.ForeColor = SystemColors.WindowText;
            ReportDateBox.EnabledForeColor = SystemColors.WindowText;
            ReportDateBox.DisabledForeColor = SystemColors.WindowText;
            ReportDateBox.DateValue = new DateTime(0L);
            ReportDateBox.SelectOnEnter = false;
            ReportDateBox.CursorState = 0;
            ReportDateBox.Location = new Point(175, 22);
            ReportDateBox.Margin = new Padding(2);
            ReportDateBox.MaxLength = 10;
            ReportDateBox.Name = StringTable.ReportDateBoxName();
            ReportDateBox.CompactDate = StringTable.GetText4();
            ReportDateBox.LeftInset = 0;
            ReportDateBox.WidthInset = 0;
            ReportDateBox.Size = new Size(100, 22);
            ReportDateBox.TabIndex = 200;
            ReportDateBox.Text = StringTable.CachedString260();
            ReportDateBox.PlaceholderText = StringTable.GetText4();
            ReportDateBox.WordWrap = false;
            ReportDateLabel.SetAppendTitleSuffix(true);
            ReportDateLabel.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ReportDateLabel.Location = new Point(11, 25);
            ReportDateLabel.Margin = new Padding(2);
            ReportDateLabel.Name = StringTable.ReportDateLabelName();
            ReportDateLabel.SetLeftOffset(0);
            ReportDateLabel.SetWidthOffset(0);
            ReportDateLabel.Size = new Size(157, 22);
            ReportDateLabel.TabIndex = 199;
            ReportDateLabel.Text = StringTable.ReportDateCaption();
            ReportDateLabel.SetHintText(StringTable.GetText4());
            PrinterComboBox.SetEnabled(true);
            PrinterComboBox.BackColor = SystemColors.Window;
            PrinterComboBox.SetNormalBackColor(SystemColors.Window);
            PrinterComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            PrinterComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            PrinterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            PrinterComboBox.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            PrinterComboBox.ForeColor = SystemColors.WindowText;
            PrinterComboBox.SetNormalForeColor(SystemColors.WindowText);
            PrinterComboBox.SetDisabledForeColor(SystemColors.WindowText);
            PrinterComboBox.FormattingEnabled = true;
            PrinterComboBox.SetOwnerDrawEnabled(false);
            PrinterComboBox.ItemHeight = 20;
            PrinterComboBox.SetListOffset(0);
            PrinterComboBox.Location = new Point(175, 352);
            PrinterComboBox.Margin = new Padding(2);
            PrinterComboBox.Name = StringTable.PrinterComboName();
            PrinterComboBox.SetLeftOffset(0);
            PrinterComboBox.SetWidthOffset(0);
            PrinterComboBox.Size = new Size(288, 26);
            PrinterComboBox.Sorted = true;
            PrinterComboBox.TabIndex = 210;
            PrinterComboBox.SetStoredText(StringTable.GetText4());
            PrinterLabel.SetAppendTitleSuffix(true);
            PrinterLabel.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            PrinterLabel.Location = new Point(11, 355);
            PrinterLabel.Margin = new Padding(2);
            PrinterLabel.Name = StringTable.PrinterLabelName();
            PrinterLabel.SetLeftOffset(0);
            PrinterLabel.SetWidthOffset(0);
            PrinterLabel.Size = new Size(160, 22);
            PrinterLabel.TabIndex = 209;
            PrinterLabel.Text = StringTable.PrinterCaption();
            PrinterLabel.SetHintText(StringTable.GetText4());
            TestButton.Armed = true;
            TestButton.ScalingEnabled = true;
            TestButton.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            TestButton.HeightOffset = 0;
            TestButton.Location = new Point(353, 591);
            TestButton.Margin = new Padding(2, 28, 2, 2);
            TestButton.Name = StringTable.TestButtonName();
            TestButton.LeftOffset = 0;
            TestButton.WidthOffset = 0;
            TestButton.Size = new Size(110, 24);
            TestButton.TabIndex = 217;
            TestButton.TabStop = false;
            TestButton.Text = StringTable.TestCaption();
            TestButton.ToolTipText = StringTable.GetText4();
            TestButton.UseVisualStyleBackColor = true;
            PreviewButton.Armed = true;
            PreviewButton.ScalingEnabled = true;
            PreviewButton.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            PreviewButton.HeightOffset = 0;
            PreviewButton.Location = new Point(125, 591);
            PreviewButton.Margin = new Padding(2, 28, 2, 2);
            PreviewButton.Name = StringTable.PreviewButtonName();
            PreviewButton.LeftOffset = 0;
            PreviewButton.WidthOffset = 0;
            PreviewButton.Size = new Size(110, 24);
            PreviewButton.TabIndex = 218;
            PreviewButton.TabStop = false;
            PreviewButton.Text = StringTable.PreviewCaption();
            PreviewButton.ToolTipText = StringTable.GetText4();
            PreviewButton.UseVisualStyleBackColor = true;
            EndInvoiceDateBox.UseDateMask = false;
            EndInvoiceDateBox.ControlEnabled = true;
            EndInvoiceDateBox.BackColor = SystemColors.Window;
            EndInvoiceDateBox.EnabledBackColor = SystemColors.Window;
            EndInvoiceDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
            EndInvoiceDateBox.FillMode = DateTextBox.DatePreset.Blank;
            EndInvoiceDateBox.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            EndInvoiceDateBox.ForeColor = SystemColors.WindowText;
            EndInvoiceDateBox.EnabledForeColor = SystemColors.WindowText;
            EndInvoiceDateBox.DisabledForeColor = SystemColors.WindowText;
            EndInvoiceDateBox.DateValue = new DateTime(0L);
            EndInvoiceDateBox.SelectOnEnter = false;
            EndInvoiceDateBox.CursorState = 0;
            EndInvoiceDateBox.Location = new Point(175, 146);
            EndInvoiceDateBox.Margin = new Padding(2);
            EndInvoiceDateBox.MaxLength = 10;
            EndInvoiceDateBox.Name = StringTable.EndInvoiceDateBoxName();
            EndInvoiceDateBox.CompactDate = StringTable.GetText4();
            EndInvoiceDateBox.LeftInset = 0;
            EndInvoiceDateBox.WidthInset = 0;
            EndInvoiceDateBox.Size = new Size(100, 22);
            EndInvoiceDateBox.TabIndex = 226;
            EndInvoiceDateBox.Text = StringTable.CachedString260();
            EndInvoiceDateBox.PlaceholderText = StringTable.GetText4();
            EndInvoiceDateBox.WordWrap = false;
            EndInvoiceDateLabel.SetAppendTitleSuffix(true);
            EndInvoiceDateLabel.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            EndInvoiceDateLabel.Location = new Point(11, 149);
            EndInvoiceDateLabel.Margin = new Padding(2);
            EndInvoiceDateLabel.Name = StringTable.EndInvoiceDateLabelName();
            EndInvoiceDateLabel.SetLeftOffset(0);
            EndInvoiceDateLabel.SetWidthOffset(0);
            EndInvoiceDateLabel.Size = new Size(157, 22);
            EndInvoiceDateLabel.TabIndex = 225;
            EndInvoiceDateLabel.Text = StringTable.EndInvoiceDateCaption();
            EndInvoiceDateLabel.SetHintText(StringTable.GetText4());
            StartInvoiceDateBox.UseDateMask = false;
            StartInvoiceDateBox.ControlEnabled = true;
            StartInvoiceDateBox.BackColor = SystemColors.Window;
            StartInvoiceDateBox.EnabledBackColor = SystemColors.Window;
            StartInvoiceDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
            StartInvoiceDateBox.FillMode = DateTextBox.DatePreset.Blank;
            StartInvoiceDateBox.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            StartInvoiceDateBox.ForeColor = SystemColors.WindowText;
            StartInvoiceDateBox.EnabledForeColor = SystemColors.WindowText;
            StartInvoiceDateBox.DisabledForeColor = SystemColors.WindowText;
            StartInvoiceDateBox.DateValue = new DateTime(0L);
            StartInvoiceDateBox.SelectOnEnter = false;
            StartInvoiceDateBox.CursorState = 0;
            StartInvoiceDateBox.Location = new Point(175, 120);
            StartInvoiceDateBox.Margin = new Padding(2);
            StartInvoiceDateBox.MaxLength = 10;
            StartInvoiceDateBox.Name = StringTable.StartInvoiceDateBoxName();
            StartInvoiceDateBox.CompactDate = StringTable.GetText4();
            StartInvoiceDateBox.LeftInset = 0;
            StartInvoiceDateBox.WidthInset = 0;
            StartInvoiceDateBox.Size = new Size(100, 22);
            StartInvoiceDateBox.TabIndex = 224;
            StartInvoiceDateBox.Text = StringTable.CachedString260();
            StartInvoiceDateBox.PlaceholderText = StringTable.GetText4();
            StartInvoiceDateBox.WordWrap = false;
            StartInvoiceDateLabel.SetAppendTitleSuffix(true);
            StartInvoiceDateLabel.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            StartInvoiceDateLabel.Location = new Point(11, 123);
            StartInvoiceDateLabel.Margin = new Padding(2);
            StartInvoiceDateLabel.Name = StringTable.StartInvoiceDateLabelName();
            StartInvoiceDateLabel.SetLeftOffset(0);
            StartInvoiceDateLabel.SetWidthOffset(0);
            StartInvoiceDateLabel.Size = new Size(157, 22);
            StartInvoiceDateLabel.TabIndex = 223;
            StartInvoiceDateLabel.Text = StringTable.StartInvoiceDateCaption();
            StartInvoiceDateLabel.SetHintText(StringTable.GetText4());
            Group3ComboBox.SetEnabled(true);
            Group3ComboBox.BackColor = SystemColors.Window;
            Group3ComboBox.SetNormalBackColor(SystemColors.Window);
            Group3ComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            Group3ComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            Group3ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Group3ComboBox.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Group3ComboBox.ForeColor = SystemColors.WindowText;
            Group3ComboBox.SetNormalForeColor(SystemColors.WindowText);
            Group3ComboBox.SetDisabledForeColor(SystemColors.WindowText);
            Group3ComboBox.FormattingEnabled = true;
            Group3ComboBox.SetOwnerDrawEnabled(false);
            Group3ComboBox.ItemHeight = 20;
            Group3ComboBox.SetListOffset(0);
            Group3ComboBox.Location = new Point(175, 242);
            Group3ComboBox.Margin = new Padding(2);
            Group3ComboBox.MaxLength = 12;
            Group3ComboBox.Name = StringTable.Group3ComboName();
            Group3ComboBox.SetLeftOffset(0);
            Group3ComboBox.SetWidthOffset(0);
            Group3ComboBox.Size = new Size(180, 26);
            Group3ComboBox.TabIndex = 235;
            Group3ComboBox.SetStoredText(StringTable.GetText4());
            Group3Label.SetAppendTitleSuffix(true);
            Group3Label.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Group3Label.Location = new Point(11, 245);
            Group3Label.Margin = new Padding(2);
            Group3Label.Name = StringTable.Group3LabelName();
            Group3Label.SetLeftOffset(0);
            Group3Label.SetWidthOffset(0);
            Group3Label.Size = new Size(160, 22);
            Group3Label.TabIndex = 234;
            Group3Label.Text = StringTable.Group3Caption();
            Group3Label.SetHintText(StringTable.GetText4());
            Group2ComboBox.SetEnabled(true);
            Group2ComboBox.BackColor = SystemColors.Window;
            Group2ComboBox.SetNormalBackColor(SystemColors.Window);
            Group2ComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            Group2ComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            Group2ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Group2ComboBox.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Group2ComboBox.ForeColor = SystemColors.WindowText;
            Group2ComboBox.SetNormalForeColor(SystemColors.WindowText);
            Group2ComboBox.SetDisabledForeColor(SystemColors.WindowText);
            Group2ComboBox.FormattingEnabled = true;
            Group2ComboBox.SetOwnerDrawEnabled(false);
            Group2ComboBox.ItemHeight = 20;
            Group2ComboBox.SetListOffset(0);
            Group2ComboBox.Location = new Point(175, 212);
            Group2ComboBox.Margin = new Padding(2);
            Group2ComboBox.MaxLength = 12;
            Group2ComboBox.Name = StringTable.Group2ComboName();
            Group2ComboBox.SetLeftOffset(0);
            Group2ComboBox.SetWidthOffset(0);
            Group2ComboBox.Size = new Size(180, 26);
            Group2ComboBox.TabIndex = 233;
            Group2ComboBox.SetStoredText(StringTable.GetText4());
            Group2Label.SetAppendTitleSuffix(true);
            Group2Label.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Group2Label.Location = new Point(11, 215);
            Group2Label.Margin = new Padding(2);
            Group2Label.Name = StringTable.Group2LabelName();
            Group2Label.SetLeftOffset(0);
            Group2Label.SetWidthOffset(0);
            Group2Label.Size = new Size(160, 22);
            Group2Label.TabIndex = 232;
            Group2Label.Text = StringTable.Group2Caption();
            Group2Label.SetHintText(StringTable.GetText4());
            Group1ComboBox.SetEnabled(true);
            Group1ComboBox.BackColor = SystemColors.Window;
            Group1ComboBox.SetNormalBackColor(SystemColors.Window);
            Group1ComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            Group1ComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            Group1ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Group1ComboBox.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Group1ComboBox.ForeColor = SystemColors.WindowText;
            Group1ComboBox.SetNormalForeColor(SystemColors.WindowText);
            Group1ComboBox.SetDisabledForeColor(SystemColors.WindowText);
            Group1ComboBox.FormattingEnabled = true;
            Group1ComboBox.SetOwnerDrawEnabled(false);
            Group1ComboBox.ItemHeight = 20;
            Group1ComboBox.SetListOffset(0);
            Group1ComboBox.Location = new Point(175, 182);
            Group1ComboBox.Margin = new Padding(2);
            Group1ComboBox.MaxLength = 12;
            Group1ComboBox.Name = StringTable.Group1ComboName();
            Group1ComboBox.SetLeftOffset(0);
            Group1ComboBox.SetWidthOffset(0);
            Group1ComboBox.Size = new Size(180, 26);
            Group1ComboBox.TabIndex = 231;
            Group1ComboBox.SetStoredText(StringTable.GetText4());
            Group1Label.SetAppendTitleSuffix(true);
            Group1Label.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Group1Label.Location = new Point(11, 185);
            Group1Label.Margin = new Padding(2);
            Group1Label.Name = StringTable.Group1LabelName();
            Group1Label.SetLeftOffset(0);
            Group1Label.SetWidthOffset(0);
            Group1Label.Size = new Size(160, 22);
            Group1Label.TabIndex = 230;
            Group1Label.Text = StringTable.Group1Caption();
            Group1Label.SetHintText(StringTable.GetText4());
            CurrencyComboBox.SetEnabled(true);
            CurrencyComboBox.BackColor = SystemColors.Window;
            CurrencyComboBox.SetNormalBackColor(SystemColors.Window);
            CurrencyComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            CurrencyComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            CurrencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            CurrencyComboBox.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CurrencyComboBox.ForeColor = SystemColors.WindowText;
            CurrencyComboBox.SetNormalForeColor(SystemColors.WindowText);
            CurrencyComboBox.SetDisabledForeColor(SystemColors.WindowText);
            CurrencyComboBox.FormattingEnabled = true;
            CurrencyComboBox.SetOwnerDrawEnabled(false);
            CurrencyComboBox.ItemHeight = 20;
            CurrencyComboBox.SetListOffset(0);
            CurrencyComboBox.Location = new Point(175, 282);
            CurrencyComboBox.Margin = new Padding(2);
            CurrencyComboBox.Name = StringTable.CurrencyComboName();
            CurrencyComboBox.SetLeftOffset(0);
            CurrencyComboBox.SetWidthOffset(0);
            CurrencyComboBox.Size = new Size(146, 26);
            CurrencyComboBox.TabIndex = 239;
            CurrencyComboBox.SetStoredText(StringTable.GetText4());
            CurrencyLabel.SetAppendTitleSuffix(true);
            CurrencyLabel.Font = new Font(StringTable.UiFontName(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CurrencyLabel.Location = new Point(11, 285);
            CurrencyLabel.Margin = new Padding(2);
            CurrencyLabel.Name = StringTable.CurrencyLabelName();
            CurrencyLabel.SetLeftOffset(0);
            CurrencyLabel.SetWidthOffset(0);
            CurrencyLabel.Size = new Size(160, 22);
            CurrencyLabel.TabIndex = 238;
            CurrencyLabel.Text = StringTable.CurrencyCaption();
            CurrencyLabel.SetHintText(StringTable.GetText4());
            Controls.Add(CurrencyComboBox);
            Controls.Add(CurrencyLabel);
            Controls.Add(Group3ComboBox);
            Controls.Add(Group3Label);
            Controls.Add(Group2ComboBox);
            Controls.Add(Group2Label);
            Controls.Add(Group1ComboBox);
            Controls.Add(Group1Label);
            Controls.Add(EndInvoiceDateBox);
            Controls.Add(EndInvoiceDateLabel);
            Controls.Add(StartInvoiceDateBox);
            Controls.Add(StartInvoiceDateLabel);
            Controls.Add(PreviewButton);
            Controls.Add(TestButton);
            Controls.Add(PrinterComboBox);
            Controls.Add(PrinterLabel);
            Controls.Add(LanguageComboBox);
            Controls.Add(LanguageLabel);
            Controls.Add(SearchEndCustButton);
            Controls.Add(EndCustCodeTextBox);
            Controls.Add(EndCustCodeLabel);
            Controls.Add(SearchStartCustButton);
            Controls.Add(StartCustCodeTextBox);
            Controls.Add(StartCustCodeLabel);
            Controls.Add(ReportDateBox);
            Controls.Add(ReportDateLabel);
            Controls.Add(ResetButton);
            Controls.Add(PrintButton);
            Name = StringTable.ReportForm3Name();
            Padding = new Padding(9);
            WriteStoredOffsetY(200);
            Size = new Size(1232, 626);
            ResumeLayout(false);
        }

        internal virtual ScalingButton ResetButton
        {
            get { return _ResetButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ResetButton_Click;
                ScalingButton button = _ResetButton;
                if (button != null) { button.Click -= handler; }
                _ResetButton = value;
                button = _ResetButton;
                if (button != null) { button.Click += handler; }
            }
        }

        internal virtual ScalingButton PrintButton
        {
            get { return _PrintButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = PrintButton_Click;
                ScalingButton button = _PrintButton;
                if (button != null) { button.Click -= handler; }
                _PrintButton = value;
                button = _PrintButton;
                if (button != null) { button.Click += handler; }
            }
        }

        internal virtual StyledComboBox LanguageComboBox
        {
            get { return _LanguageComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _LanguageComboBox = value; }
        }

        internal virtual ScaledLabel LanguageLabel
        {
            get { return _LanguageLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _LanguageLabel = value; }
        }

        internal virtual ScalingButton SearchEndCustButton
        {
            get { return _SearchEndCustButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SearchEndCustButton_Click;
                ScalingButton button = _SearchEndCustButton;
                if (button != null) { button.Click -= handler; }
                _SearchEndCustButton = value;
                button = _SearchEndCustButton;
                if (button != null) { button.Click += handler; }
            }
        }

        internal virtual OverwriteTextBox EndCustCodeTextBox
        {
            get { return _EndCustCodeTextBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyPressEventHandler handler = EndCustCodeTextBox_KeyPress;
                OverwriteTextBox textBox = _EndCustCodeTextBox;
                if (textBox != null) { textBox.KeyPress -= handler; }
                _EndCustCodeTextBox = value;
                textBox = _EndCustCodeTextBox;
                if (textBox != null) { textBox.KeyPress += handler; }
            }
        }

        internal virtual ScaledLabel EndCustCodeLabel
        {
            get { return _EndCustCodeLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _EndCustCodeLabel = value; }
        }

        internal virtual ScalingButton SearchStartCustButton
        {
            get { return _SearchStartCustButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SearchStartCustButton_Click;
                ScalingButton button = _SearchStartCustButton;
                if (button != null) { button.Click -= handler; }
                _SearchStartCustButton = value;
                button = _SearchStartCustButton;
                if (button != null) { button.Click += handler; }
            }
        }

        internal virtual OverwriteTextBox StartCustCodeTextBox
        {
            get { return _StartCustCodeTextBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyPressEventHandler keyHandler = StartCustCodeTextBox_KeyPress;
                EventHandler validatedHandler = StartCustCodeTextBox_Validated;
                OverwriteTextBox textBox = _StartCustCodeTextBox;
                if (textBox != null)
                {
                    textBox.KeyPress -= keyHandler;
                    textBox.Validated -= validatedHandler;
                }
                _StartCustCodeTextBox = value;
                textBox = _StartCustCodeTextBox;
                if (textBox != null)
                {
                    textBox.KeyPress += keyHandler;
                    textBox.Validated += validatedHandler;
                }
            }
        }

        internal virtual ScaledLabel StartCustCodeLabel
        {
            get { return _StartCustCodeLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _StartCustCodeLabel = value; }
        }

        internal virtual DateTextBox ReportDateBox
        {
            get { return _ReportDateBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ReportDateBox = value; }
        }

        internal virtual ScaledLabel ReportDateLabel
        {
            get { return _ReportDateLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ReportDateLabel = value; }
        }

        internal virtual StyledComboBox PrinterComboBox
        {
            get { return _PrinterComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _PrinterComboBox = value; }
        }

        internal virtual ScaledLabel PrinterLabel
        {
            get { return _PrinterLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _PrinterLabel = value; }
        }

        internal virtual ScalingButton TestButton
        {
            get { return _TestButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TestButton_Click;
                ScalingButton button = _TestButton;
                if (button != null) { button.Click -= handler; }
                _TestButton = value;
                button = _TestButton;
                if (button != null) { button.Click += handler; }
            }
        }

        internal virtual ScalingButton PreviewButton
        {
            get { return _PreviewButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = PreviewButton_Click;
                ScalingButton button = _PreviewButton;
                if (button != null) { button.Click -= handler; }
                _PreviewButton = value;
                button = _PreviewButton;
                if (button != null) { button.Click += handler; }
            }
        }

        internal virtual DateTextBox EndInvoiceDateBox
        {
            get { return _EndInvoiceDateBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _EndInvoiceDateBox = value; }
        }

        internal virtual ScaledLabel EndInvoiceDateLabel
        {
            get { return _EndInvoiceDateLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _EndInvoiceDateLabel = value; }
        }

        internal virtual DateTextBox StartInvoiceDateBox
        {
            get { return _StartInvoiceDateBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _StartInvoiceDateBox = value; }
        }

        internal virtual ScaledLabel StartInvoiceDateLabel
        {
            get { return _StartInvoiceDateLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _StartInvoiceDateLabel = value; }
        }

        internal virtual StyledComboBox Group3ComboBox
        {
            get { return _Group3ComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Group3ComboBox = value; }
        }

        internal virtual ScaledLabel Group3Label
        {
            get { return _Group3Label; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Group3Label = value; }
        }

        internal virtual StyledComboBox Group2ComboBox
        {
            get { return _Group2ComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Group2ComboBox = value; }
        }

        internal virtual ScaledLabel Group2Label
        {
            get { return _Group2Label; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Group2Label = value; }
        }

        internal virtual StyledComboBox Group1ComboBox
        {
            get { return _Group1ComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Group1ComboBox = value; }
        }

        internal virtual ScaledLabel Group1Label
        {
            get { return _Group1Label; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Group1Label = value; }
        }

        internal virtual StyledComboBox CurrencyComboBox
        {
            get { return _CurrencyComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _CurrencyComboBox = value; }
        }

        internal virtual ScaledLabel CurrencyLabel
        {
            get { return _CurrencyLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _CurrencyLabel = value; }
        }

        public ReportForm3(CustomTabPage app, string FormID)
        {
            Load += ReportForm3_Load;
            tabPage = null;
            InitializeComponent();
            formId = FormID;
            tabPage = app;
            tabPage.Session = this;
        }

        private void PreviewButton_Click(object sender, EventArgs e)
        {
            RunReport(Reports2.ProgressDialog.TaskKind.None);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            RunReport(Reports2.ProgressDialog.TaskKind.Idle);
        }

        private void RunReport(Reports2.ProgressDialog.TaskKind action)
        {
            ReportSettings settings = CollectSettings();
            settings.Action = action;
            Reports2.ProgressDialog dialog = new Reports2.ProgressDialog(tabPage.Title, action, settings);
            dialog.SetPredicate(new Reports2.ProgressDialog.WorkerPredicate(ExportToExcel));
            if (action == Reports2.ProgressDialog.TaskKind.Idle)
            {
                dialog.SetPrinterName(PrinterComboBox.Text);
            }
            dialog.ShowDialog();
            ResetForm();
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            ResetForm();
        }

        private void SearchEndCustButton_Click(object sender, EventArgs e)
        {
            ShowAccountSearch(EndCustCodeTextBox);
        }

        private void SearchStartCustButton_Click(object sender, EventArgs e)
        {
            ShowAccountSearch(StartCustCodeTextBox);
        }

        private void TestButton_Click(object sender, EventArgs e)
        {
            ReportSettings settings = CollectSettings();
            settings.Action = Reports2.ProgressDialog.TaskKind.None;
            ExportToExcel(settings, null, null);
            ResetForm();
        }

        public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
                case CustomTabPage.TabPageFlag.Slot2:
                    ResetButton.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot3:
                    PreviewButton.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot4:
                    PrintButton.TryClick();
                    break;
            }
        }

        private void EnableToolbarFlags()
        {
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
        }

        public bool PrepareReportData(object settings, Reports2.ProgressDialog dialog, BackgroundWorker worker)
        {
            ReportSettings options = (ReportSettings)settings;
            var db = StartupChecks.ActiveStore;
            ColumnDef accountJoin = new ColumnDef();
            ColumnDef accountColumn = new ColumnDef();
            ColumnDef groupColumn = new ColumnDef();
            SchemaNode query = new SchemaNode();

            accountJoin.Reset();
            accountJoin.Name = StartupChecks.DataSource;
            accountJoin.Type = StartupChecks.SessionToken;
            accountJoin.Length = StringTable.CachedString845();
            accountJoin.Decimals = StringTable.CachedString999();
            string condition = db.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            condition = condition + StringTable.CachedString217() + db.AndKeyword();
            condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString851()) + StringTable.CachedString1000() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString851());
            condition = condition + StringTable.CachedString217() + db.AndKeyword();
            condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString852()) + StringTable.CachedString1000() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString852());
            condition = condition + StringTable.CachedString217() + db.AndKeyword();
            condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString853()) + StringTable.JoinSuffix();
            accountJoin.Format = condition;

            accountColumn.Reset();
            accountColumn.Name = StartupChecks.DataSource;
            accountColumn.Type = StartupChecks.SessionToken;
            accountColumn.Length = StringTable.CachedString866();
            accountColumn.Decimals = StringTable.AccountTable();
            accountColumn.Format = db.TableColumn(StringTable.AccountTable(), StringTable.CachedString849()) + StringTable.CachedString1000() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            groupColumn.Reset();
            groupColumn.Name = StartupChecks.DataSource;
            groupColumn.Type = StartupChecks.SessionToken;
            groupColumn.Length = StringTable.CachedString862();
            groupColumn.Decimals = StringTable.GroupTable();
            groupColumn.Format = db.TableColumn(StringTable.GroupTable(), StringTable.CachedString849()) + StringTable.CachedString1000() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString845();
            query.Label = StringTable.CachedString846();

            string fields = db.TableColumn(StringTable.AccountTable(), StringTable.CachedString849());
            fields = fields + StringTable.GetText37() + db.TableColumn(StringTable.AccountTable(), StringTable.NameColumn());
            fields = fields + StringTable.GetText37() + db.TableColumn(StringTable.AccountTable(), StringTable.AltNameColumn());
            if (options.IncludeSummary)
            {
                fields = fields + StringTable.GetText37() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            }

            string subFilter = db.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + db.EscapeValue(options.ReportDate) + StringTable.CachedString216();
            subFilter = subFilter + StringTable.CachedString217() + db.AndKeyword();
            subFilter = subFilter + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.PostingDateColumn()) + StringTable.CachedString859() + db.EscapeValue(options.ReportDate) + StringTable.CachedString216();
            string amountColumn;
            if (!options.IncludeSummary)
            {
                amountColumn = db.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            }
            else
            {
                amountColumn = db.TableColumn(StringTable.CachedString846(), StringTable.BaseAmountColumn());
            }
            string grouping = StringTable.CachedString272();
            string subquery = db.IfExpression(subFilter, amountColumn, grouping);
            fields = fields + StringTable.GetText37() + db.AliasExpression(subquery, StringTable.FirstAmountAlias());

            subFilter = db.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + db.EscapeValue(options.ReportDate) + StringTable.CachedString216();
            subFilter = subFilter + StringTable.CachedString217() + db.AndKeyword();
            subFilter = subFilter + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.PostingDateColumn()) + StringTable.CachedString229() + db.EscapeValue(options.ReportDate) + StringTable.CachedString216();
            if (!options.IncludeSummary)
            {
                amountColumn = db.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            }
            else
            {
                amountColumn = db.TableColumn(StringTable.CachedString846(), StringTable.BaseAmountColumn());
            }
            grouping = StringTable.CachedString272();
            subquery = db.IfExpression(subFilter, amountColumn, grouping);
            fields = fields + StringTable.GetText37() + db.AliasExpression(subquery, StringTable.SecondAmountAlias());
            fields = fields + StringTable.GetText37() + db.TableColumn(StringTable.GroupTable(), StringTable.LimitColumn());
            query.Name = fields;
            query.SetColumnAt(0, accountJoin);
            query.SetColumnAt(1, accountColumn);
            query.SetColumnAt(2, groupColumn);
            if (options.Group1Code.Trim().Length != 0 || options.Group2Code.Trim().Length != 0 || options.Group3Code.Trim().Length != 0)
            {
                query.SetColumnAt(2, groupColumn);
            }

            condition = db.TableColumn(StringTable.AccountTable(), StringTable.CachedString867()) + StringTable.CachedString215() + accountTypeCode + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + db.AndKeyword();
            condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + db.EscapeValue(options.ReportDate) + StringTable.CachedString216();

            if (!DateHelper.IsBlank(options.StartInvoiceDate) && DateHelper.IsBlank(options.EndInvoiceDate))
            {
                condition = condition + StringTable.CachedString217() + db.AndKeyword();
                condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString857() + db.EscapeValue(options.StartInvoiceDate) + StringTable.CachedString216();
            }
            else if (DateHelper.IsBlank(options.StartInvoiceDate) && !DateHelper.IsBlank(options.EndInvoiceDate))
            {
                condition = condition + StringTable.CachedString217() + db.AndKeyword();
                condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + db.EscapeValue(options.EndInvoiceDate) + StringTable.CachedString216();
            }
            else if (!DateHelper.IsBlank(options.StartInvoiceDate) && !DateHelper.IsBlank(options.EndInvoiceDate))
            {
                condition = condition + StringTable.CachedString217() + db.AndKeyword();
                condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString857() + db.EscapeValue(options.StartInvoiceDate) + StringTable.CachedString216();
                condition = condition + StringTable.CachedString217() + db.AndKeyword();
                condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.CachedString859() + db.EscapeValue(options.EndInvoiceDate) + StringTable.CachedString216();
            }

            if (options.StartCustCode.Trim().Length > 0 && options.EndCustCode.Trim().Length == 0)
            {
                condition = condition + StringTable.CachedString217() + db.AndKeyword();
                condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + db.EscapeValue(options.StartCustCode) + StringTable.CachedString216();
            }
            else if (options.StartCustCode.Trim().Length == 0 && options.EndCustCode.Trim().Length > 0)
            {
                condition = condition + StringTable.CachedString217() + db.AndKeyword();
                condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + db.EscapeValue(options.EndCustCode) + StringTable.CachedString216();
            }
            else if (options.StartCustCode.Trim().Length > 0 && options.EndCustCode.Trim().Length > 0)
            {
                condition = condition + StringTable.CachedString217() + db.AndKeyword();
                condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString857() + db.EscapeValue(options.StartCustCode) + StringTable.CachedString216();
                condition = condition + StringTable.CachedString217() + db.AndKeyword();
                condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString859() + db.EscapeValue(options.EndCustCode) + StringTable.CachedString216();
            }

            if (options.Group1Code.Trim().Length != 0)
            {
                condition = condition + StringTable.CachedString217() + db.AndKeyword();
                condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.GroupTable(), StringTable.CachedString222()) + StringTable.CachedString215() + db.EscapeValue(options.Group1Code) + StringTable.CachedString216();
            }
            if (options.Group2Code.Trim().Length != 0)
            {
                condition = condition + StringTable.CachedString217() + db.AndKeyword();
                condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.GroupTable(), StringTable.CachedString223()) + StringTable.CachedString215() + db.EscapeValue(options.Group2Code) + StringTable.CachedString216();
            }
            if (options.Group3Code.Trim().Length != 0)
            {
                condition = condition + StringTable.CachedString217() + db.AndKeyword();
                condition = condition + StringTable.CachedString217() + db.TableColumn(StringTable.GroupTable(), StringTable.CachedString224()) + StringTable.CachedString215() + db.EscapeValue(options.Group3Code) + StringTable.CachedString216();
            }
            query.Alias = condition;

            string groupBy = db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            if (options.IncludeSummary)
            {
                groupBy = groupBy + StringTable.GetText37() + db.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            }
            query.Source = groupBy;

            string having = db.QuoteIdentifier(StringTable.FirstAmountAlias()) + StringTable.SortSuffix();
            having = having + StringTable.CachedString217() + db.OrKeyword();
            having = having + StringTable.CachedString217() + db.QuoteIdentifier(StringTable.SecondAmountAlias()) + StringTable.SortSuffix();
            query.Target = having;
            query.Mapping = db.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            query.Destination = StringTable.ResultTableName();
            reportRows = new RowCursor(db.QueryTable(query, options.Language));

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

        public bool ExportToExcel(object settings, Reports2.ProgressDialog dialog = null, BackgroundWorker worker = null)
        {
            ReportSettings options = (ReportSettings)settings;
            object[] columnFormats = new object[6];
            string templatePath = null;
            int rowCount = 0;
            object missing = Missing.Value;
            if (!PrepareReportData(settings, dialog, worker))
            {
                return false;
            }
            if (reportRows.Count() == 0)
            {
                return true;
            }

            string dataPath = Utilities.CreateTempFilePath(StringTable.TempFilePrefix(), null);
            StreamWriter writer = new StreamWriter(dataPath, false, Encoding.UTF8, 16384);
            reportRows.MoveFirst();
            while (!reportRows.IsEof())
            {
                writer.Write(reportRows.GetString(StringTable.CachedString849()).Trim());
                writer.Write('\t');
                if (Operators.CompareString(options.Language, StringTable.CachedString290(), false) == 0 && reportRows.GetString(StringTable.AltNameColumn()).Trim().Length != 0)
                {
                    writer.Write(reportRows.GetString(StringTable.AltNameColumn()).Trim());
                }
                else if (reportRows.GetString(StringTable.NameColumn()).Trim().Length != 0)
                {
                    writer.Write(reportRows.GetString(StringTable.NameColumn()).Trim());
                }
                else
                {
                    writer.Write(StringTable.CachedString217());
                }
                writer.Write('\t');
                writer.Write(decimal.Multiply(amountSign, reportRows.GetDecimal(StringTable.FirstAmountAlias())).ToString());
                writer.Write('\t');
                writer.Write(decimal.Multiply(amountSign, reportRows.GetDecimal(StringTable.SecondAmountAlias())).ToString());
                writer.Write('\t');
                writer.Write('\t');
                writer.Write(reportRows.GetDecimal(StringTable.LimitColumn()).ToString());
                writer.Write('\t');
                writer.WriteLine();
                rowCount++;
                reportRows.MoveNext();
            }
            writer.Close();

            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    writer.Close();
                    return false;
                }
                worker.ReportProgress(60);
            }

            Reports2.ProgressDialog.ExcelSession session = new Reports2.ProgressDialog.ExcelSession();
            Excel.Application excel = session.ExcelApp;
            if (worker == null)
            {
                excel.Visible = true;
            }
            columnFormats[0] = new object[] { 1, Excel.XlColumnDataType.xlTextFormat };
            columnFormats[1] = new object[] { 2, Excel.XlColumnDataType.xlTextFormat };
            columnFormats[2] = new object[] { 3, Excel.XlColumnDataType.xlGeneralFormat };
            columnFormats[3] = new object[] { 4, Excel.XlColumnDataType.xlGeneralFormat };
            columnFormats[4] = new object[] { 5, Excel.XlColumnDataType.xlGeneralFormat };
            columnFormats[5] = new object[] { 6, Excel.XlColumnDataType.xlGeneralFormat };
            excel.Workbooks.OpenText(dataPath, -535, 1, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierNone, false, true, false, false, false, false, false, columnFormats, missing, missing, missing, missing, missing);
            Excel.Workbook dataBook = excel.ActiveWorkbook;
            Excel.Worksheet dataSheet = (Excel.Worksheet)dataBook.Sheets[1];

            string language = options.Language;
            if (Operators.CompareString(language, StringTable.CachedString320(), false) == 0)
            {
                templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes10(), StringTable.LoadString609(), null);
            }
            else if (Operators.CompareString(language, StringTable.CachedString291(), false) == 0)
            {
                templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes11(), StringTable.LoadString609(), null);
            }
            else if (Operators.CompareString(language, StringTable.CachedString290(), false) == 0)
            {
                templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes12(), StringTable.LoadString609(), null);
            }

            Excel.Workbook reportBook = excel.Workbooks.Open(templatePath, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            ((Excel._Workbook)reportBook).Activate();
            Excel.Worksheet reportSheet = (Excel.Worksheet)reportBook.Sheets[StringTable.ReportKey()];
            ((Excel._Worksheet)reportSheet).Activate();
            reportSheet.Range[StringTable.CachedString877(), missing].Formula = AppHelpers.GetFirstNonEmptyValueOf(options.Language);

            string translationKey = Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix();
            string text;
            if (Operators.CompareString(formId, StringTable.SecondaryFormId(), false) == 0)
            {
                text = Translator.Translate(translationKey, StringTable.SecondaryTitleKey(), options.Language);
            }
            else
            {
                text = Translator.Translate(translationKey, StringTable.PrimaryTitleKey(), options.Language);
            }
            text = text.Replace(StringTable.DatePlaceholder(), DateHelper.FormatDate(options.ReportDate, StringTable.CachedString254()));
            reportSheet.Range[StringTable.TitleCell(), missing].Formula = text;
            text = Translator.Translate(translationKey, StringTable.PrintDateKey(), options.Language);
            text = text.Replace(StringTable.PrintDatePlaceholder(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
            reportSheet.Range[StringTable.PrintDateCell(), missing].Formula = text;
            text = Translator.Translate(translationKey, StringTable.PartyHeaderKey(), options.Language).Replace(StringTable.PartyPlaceholder(), partyLabel);
            reportSheet.Range[StringTable.PartyHeaderCell(), missing].Formula = text;
            text = Translator.Translate(translationKey, StringTable.PartyNameHeaderKey(), options.Language).Replace(StringTable.PartyPlaceholder(), partyLabel);
            reportSheet.Range[StringTable.PartyNameHeaderCell(), missing].Formula = text;
            reportSheet.Range[StringTable.FormatCell1(), missing].Formula = AppConfig.ReportFormat;
            reportSheet.Range[StringTable.FormatCell2(), missing].Formula = AppConfig.ReportFormat;
            reportSheet.Range[StringTable.FormatCell3(), missing].Formula = AppConfig.ReportFormat;
            reportSheet.Range[StringTable.FormatCell4(), missing].Formula = AppConfig.ReportFormat;
            reportSheet.Range[StringTable.FormatCell5(), missing].Formula = AppConfig.ReportFormat;
            reportRows.MoveFirst();

            int firstRow = 6;
            int lastRow = firstRow + rowCount - 1;
            int totalRow = firstRow + rowCount;
            ((Excel._Worksheet)dataSheet).Activate();
            string range = StringTable.SourceRangePrefix() + rowCount.ToString();
            dataSheet.Range[range, missing].Select();
            ((Excel.Range)excel.Selection).Copy(missing);
            ((Excel._Worksheet)reportSheet).Activate();
            reportSheet.Range[StringTable.CachedString238() + firstRow.ToString(), missing].Select();
            ((Excel.Range)excel.Selection).PasteSpecial(Excel.XlPasteType.xlPasteValues, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);

            reportSheet.Range[StringTable.BalanceColumn() + firstRow.ToString(), missing].Formula = StringTable.BalanceFormulaStart() + firstRow.ToString() + StringTable.BalanceFormulaMiddle() + firstRow.ToString() + StringTable.LoadString444();
            if (rowCount > 1)
            {
                range = StringTable.BalanceColumn() + firstRow.ToString() + StringTable.BalanceRangeSeparator() + firstRow.ToString();
                reportSheet.Range[range, missing].Select();
                ((Excel.Range)excel.Selection).Copy(missing);
                range = StringTable.BalanceColumn() + (firstRow + 1).ToString() + StringTable.BalanceRangeSeparator() + lastRow.ToString();
                reportSheet.Range[range, missing].Select();
                ((Excel._Worksheet)excel.ActiveSheet).Paste(missing, missing);
            }

            reportSheet.Range[StringTable.RatioColumn() + firstRow.ToString(), missing].Formula = StringTable.RatioFormulaPart1() + firstRow.ToString() + StringTable.RatioFormulaPart2() + firstRow.ToString() + StringTable.RatioFormulaPart3() + firstRow.ToString() + StringTable.RatioFormulaPart4() + firstRow.ToString() + StringTable.LoadString444();
            if (rowCount > 1)
            {
                range = StringTable.RatioColumn() + firstRow.ToString() + StringTable.RatioRangeSeparator() + firstRow.ToString();
                reportSheet.Range[range, missing].Select();
                ((Excel.Range)excel.Selection).Copy(missing);
                range = StringTable.RatioColumn() + (firstRow + 1).ToString() + StringTable.RatioRangeSeparator() + lastRow.ToString();
                reportSheet.Range[range, missing].Select();
                ((Excel._Worksheet)excel.ActiveSheet).Paste(missing, missing);
            }

            reportSheet.Range[StringTable.TotalLabelColumn() + totalRow.ToString(), missing].Formula = Translator.Translate(translationKey, StringTable.TotalLabelKey(), options.Language);
            reportSheet.Range[StringTable.TotalLabelColumn() + totalRow.ToString(), missing].HorizontalAlignment = Excel.Constants.xlRight;
            reportSheet.Range[StringTable.CachedString306() + totalRow.ToString(), missing].Formula = StringTable.BalanceFormulaStart() + firstRow.ToString() + StringTable.SumRangeSeparator() + lastRow.ToString() + StringTable.LoadString444();
            reportSheet.Range[StringTable.CachedString323() + totalRow.ToString(), missing].Formula = StringTable.SecondSumFormulaStart() + firstRow.ToString() + StringTable.BalanceFormulaMiddle() + lastRow.ToString() + StringTable.LoadString444();
            reportSheet.Range[StringTable.BalanceColumn() + totalRow.ToString(), missing].Formula = StringTable.BalanceSumFormulaStart() + firstRow.ToString() + StringTable.BalanceRangeSeparator() + lastRow.ToString() + StringTable.LoadString444();
            reportSheet.Range[StringTable.RatioColumn() + totalRow.ToString(), missing].Formula = StringTable.RatioSumFormulaStart() + firstRow.ToString() + StringTable.RatioRangeSeparator() + lastRow.ToString() + StringTable.LoadString444();

            RangeHelper.ApplyBorders(excel, reportSheet, StringTable.CachedString238() + (firstRow - 1).ToString() + StringTable.RatioRangeSeparator() + lastRow.ToString(), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);
            RangeHelper.ApplyBorders(excel, reportSheet, StringTable.CachedString306() + totalRow.ToString() + StringTable.BalanceRangeSeparator() + totalRow.ToString(), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);
            RangeHelper.ApplyBorders(excel, reportSheet, StringTable.RatioColumn() + totalRow.ToString() + StringTable.RatioRangeSeparator() + totalRow.ToString(), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);

            range = totalRow.ToString() + StringTable.CachedString237() + totalRow.ToString();
            ((Excel.Range)reportSheet.Rows[range, missing]).Select();
            ((Excel.Range)excel.Selection).RowHeight = 24.3;
            ((Excel.Range)excel.Selection).Font.Bold = true;
            ((Excel._Workbook)dataBook).Close(false, missing, missing);
            File.Delete(dataPath);

            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    session.Close2();
                    return false;
                }
                worker.ReportProgress(80);
            }

            if (reportRows.Count() == 0)
            {
                session.Close2();
            }
            else if (options.Action == Reports2.ProgressDialog.TaskKind.None)
            {
                reportSheet.Range[StringTable.CachedString238() + firstRow.ToString(), missing].Select();
                reportBook.Save();
                ((Excel._Workbook)reportBook).Close(missing, missing, missing);
                session.Close2();
                Process.Start(templatePath);
                AppHelpers.LogEvent(templatePath);
            }
            else if (options.Action == Reports2.ProgressDialog.TaskKind.Idle)
            {
                ((Excel._Workbook)reportBook).PrintOut(missing, missing, missing, missing, missing, missing, missing, missing);
                ((Excel._Workbook)reportBook).Close(missing, missing, missing);
                File.Delete(templatePath);
                session.Close2();
            }

            if (worker != null)
            {
                worker.ReportProgress(100);
            }
            return true;
        }

        public bool ExportToExcelAlt(object settings, Reports2.ProgressDialog dialog = null, BackgroundWorker worker = null)
        {
            ReportSettings options = (ReportSettings)settings;
            object[] columnFormats = new object[6];
            string templatePath = null;
            int rowCount = 0;
            object missing = Missing.Value;
            if (!PrepareReportData(settings, dialog, worker))
            {
                return false;
            }
            if (reportRows.Count() == 0)
            {
                return true;
            }

            string dataPath = Utilities.CreateTempFilePath(StringTable.TempFilePrefix(), null);
            StreamWriter writer = new StreamWriter(dataPath, false, Encoding.UTF8, 16384);
            reportRows.MoveFirst();
            while (!reportRows.IsEof())
            {
                writer.Write(reportRows.GetString(StringTable.CachedString849()).Trim());
                writer.Write('\t');
                if (Operators.CompareString(options.Language, StringTable.CachedString290(), false) == 0 && reportRows.GetString(StringTable.AltNameColumn()).Trim().Length != 0)
                {
                    writer.Write(reportRows.GetString(StringTable.AltNameColumn()).Trim());
                }
                else if (reportRows.GetString(StringTable.NameColumn()).Trim().Length != 0)
                {
                    writer.Write(reportRows.GetString(StringTable.NameColumn()).Trim());
                }
                else
                {
                    writer.Write(StringTable.CachedString217());
                }
                writer.Write('\t');
                writer.Write(decimal.Multiply(amountSign, reportRows.GetDecimal(StringTable.FirstAmountAlias())).ToString());
                writer.Write('\t');
                writer.Write(decimal.Multiply(amountSign, reportRows.GetDecimal(StringTable.SecondAmountAlias())).ToString());
                writer.Write('\t');
                writer.Write('\t');
                writer.Write(reportRows.GetDecimal(StringTable.LimitColumn()).ToString());
                writer.Write('\t');
                writer.WriteLine();
                rowCount++;
                reportRows.MoveNext();
            }
            writer.Close();

            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    writer.Close();
                    return false;
                }
                worker.ReportProgress(60);
            }

            Reports2.ProgressDialog.ExcelSession session = new Reports2.ProgressDialog.ExcelSession();
            Excel.Application excel = session.ExcelApp;
            if (worker == null)
            {
                excel.Visible = true;
            }
            columnFormats[0] = new object[] { 1, Excel.XlColumnDataType.xlTextFormat };
            columnFormats[1] = new object[] { 2, Excel.XlColumnDataType.xlTextFormat };
            columnFormats[2] = new object[] { 3, Excel.XlColumnDataType.xlGeneralFormat };
            columnFormats[3] = new object[] { 4, Excel.XlColumnDataType.xlGeneralFormat };
            columnFormats[4] = new object[] { 5, Excel.XlColumnDataType.xlGeneralFormat };
            columnFormats[5] = new object[] { 6, Excel.XlColumnDataType.xlGeneralFormat };
            excel.Workbooks.OpenText(dataPath, -535, 1, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierNone, false, true, false, false, false, false, false, columnFormats, missing, missing, missing, missing, missing);
            Excel.Workbook dataBook = excel.ActiveWorkbook;
            Excel.Worksheet dataSheet = (Excel.Worksheet)dataBook.Sheets[1];

            string language = options.Language;
            if (Operators.CompareString(language, StringTable.CachedString320(), false) == 0)
            {
                templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes10(), StringTable.LoadString609(), null);
            }
            else if (Operators.CompareString(language, StringTable.CachedString291(), false) == 0)
            {
                templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes11(), StringTable.LoadString609(), null);
            }
            else if (Operators.CompareString(language, StringTable.CachedString290(), false) == 0)
            {
                templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes12(), StringTable.LoadString609(), null);
            }

            Excel.Workbook reportBook = excel.Workbooks.Open(templatePath, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            ((Excel._Workbook)reportBook).Activate();
            Excel.Worksheet reportSheet = (Excel.Worksheet)reportBook.Sheets[StringTable.ReportKey()];
            ((Excel._Worksheet)reportSheet).Activate();
            reportSheet.Range[StringTable.CachedString877(), missing].Formula = AppHelpers.GetFirstNonEmptyValueOf(options.Language);

            string translationKey = Utilities.BuildObjectPath(this) + StringTable.TranslationSuffix();
            string text;
            if (Operators.CompareString(formId, StringTable.SecondaryFormId(), false) == 0)
            {
                text = Translator.Translate(translationKey, StringTable.SecondaryTitleKey(), options.Language);
            }
            else
            {
                text = Translator.Translate(translationKey, StringTable.PrimaryTitleKey(), options.Language);
            }
            text = text.Replace(StringTable.DatePlaceholder(), DateHelper.FormatDate(options.ReportDate, StringTable.CachedString254()));
            reportSheet.Range[StringTable.TitleCell(), missing].Formula = text;
            text = Translator.Translate(translationKey, StringTable.PrintDateKey(), options.Language);
            text = text.Replace(StringTable.PrintDatePlaceholder(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
            reportSheet.Range[StringTable.PrintDateCell(), missing].Formula = text;
            text = Translator.Translate(translationKey, StringTable.PartyHeaderKey(), options.Language).Replace(StringTable.PartyPlaceholder(), partyLabel);
            reportSheet.Range[StringTable.PartyHeaderCell(), missing].Formula = text;
            text = Translator.Translate(translationKey, StringTable.PartyNameHeaderKey(), options.Language).Replace(StringTable.PartyPlaceholder(), partyLabel);
            reportSheet.Range[StringTable.PartyNameHeaderCell(), missing].Formula = text;
            reportSheet.Range[StringTable.FormatCell1(), missing].Formula = AppConfig.ReportFormat;
            reportSheet.Range[StringTable.FormatCell2(), missing].Formula = AppConfig.ReportFormat;
            reportSheet.Range[StringTable.FormatCell3(), missing].Formula = AppConfig.ReportFormat;
            reportSheet.Range[StringTable.FormatCell4(), missing].Formula = AppConfig.ReportFormat;
            reportSheet.Range[StringTable.FormatCell5(), missing].Formula = AppConfig.ReportFormat;
            reportRows.MoveFirst();

            int firstRow = 6;
            int lastRow = firstRow + rowCount - 1;
            int totalRow = firstRow + rowCount;
            ((Excel._Worksheet)dataSheet).Activate();
            string range = StringTable.SourceRangePrefix() + rowCount.ToString();
            dataSheet.Range[range, missing].Select();
            ((Excel.Range)excel.Selection).Copy(missing);
            ((Excel._Worksheet)reportSheet).Activate();
            reportSheet.Range[StringTable.CachedString238() + firstRow.ToString(), missing].Select();
            ((Excel.Range)excel.Selection).PasteSpecial(Excel.XlPasteType.xlPasteValues, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);

            reportSheet.Range[StringTable.BalanceColumn() + firstRow.ToString(), missing].Formula = StringTable.BalanceFormulaStart() + firstRow.ToString() + StringTable.BalanceFormulaMiddle() + firstRow.ToString() + StringTable.LoadString444();
            if (rowCount > 1)
            {
                range = StringTable.BalanceColumn() + firstRow.ToString() + StringTable.BalanceRangeSeparator() + firstRow.ToString();
                reportSheet.Range[range, missing].Select();
                ((Excel.Range)excel.Selection).Copy(missing);
                range = StringTable.BalanceColumn() + (firstRow + 1).ToString() + StringTable.BalanceRangeSeparator() + lastRow.ToString();
                reportSheet.Range[range, missing].Select();
                ((Excel._Worksheet)excel.ActiveSheet).Paste(missing, missing);
            }

            reportSheet.Range[StringTable.RatioColumn() + firstRow.ToString(), missing].Formula = StringTable.RatioFormulaPart1() + firstRow.ToString() + StringTable.RatioFormulaPart2() + firstRow.ToString() + StringTable.RatioFormulaPart3() + firstRow.ToString() + StringTable.RatioFormulaPart4() + firstRow.ToString() + StringTable.LoadString444();
            if (rowCount > 1)
            {
                range = StringTable.RatioColumn() + firstRow.ToString() + StringTable.RatioRangeSeparator() + firstRow.ToString();
                reportSheet.Range[range, missing].Select();
                ((Excel.Range)excel.Selection).Copy(missing);
                range = StringTable.RatioColumn() + (firstRow + 1).ToString() + StringTable.RatioRangeSeparator() + lastRow.ToString();
                reportSheet.Range[range, missing].Select();
                ((Excel._Worksheet)excel.ActiveSheet).Paste(missing, missing);
            }

            reportSheet.Range[StringTable.TotalLabelColumn() + totalRow.ToString(), missing].Formula = Translator.Translate(translationKey, StringTable.TotalLabelKey(), options.Language);
            reportSheet.Range[StringTable.TotalLabelColumn() + totalRow.ToString(), missing].HorizontalAlignment = Excel.Constants.xlRight;
            reportSheet.Range[StringTable.CachedString306() + totalRow.ToString(), missing].Formula = StringTable.BalanceFormulaStart() + firstRow.ToString() + StringTable.SumRangeSeparator() + lastRow.ToString() + StringTable.LoadString444();
            reportSheet.Range[StringTable.CachedString323() + totalRow.ToString(), missing].Formula = StringTable.SecondSumFormulaStart() + firstRow.ToString() + StringTable.BalanceFormulaMiddle() + lastRow.ToString() + StringTable.LoadString444();
            reportSheet.Range[StringTable.BalanceColumn() + totalRow.ToString(), missing].Formula = StringTable.BalanceSumFormulaStart() + firstRow.ToString() + StringTable.BalanceRangeSeparator() + lastRow.ToString() + StringTable.LoadString444();
            reportSheet.Range[StringTable.RatioColumn() + totalRow.ToString(), missing].Formula = StringTable.RatioSumFormulaStart() + firstRow.ToString() + StringTable.RatioRangeSeparator() + lastRow.ToString() + StringTable.LoadString444();

            RangeHelper.ApplyBorders(excel, reportSheet, StringTable.CachedString238() + (firstRow - 1).ToString() + StringTable.RatioRangeSeparator() + lastRow.ToString(), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);
            RangeHelper.ApplyBorders(excel, reportSheet, StringTable.CachedString306() + totalRow.ToString() + StringTable.BalanceRangeSeparator() + totalRow.ToString(), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);
            RangeHelper.ApplyBorders(excel, reportSheet, StringTable.RatioColumn() + totalRow.ToString() + StringTable.RatioRangeSeparator() + totalRow.ToString(), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);

            range = totalRow.ToString() + StringTable.CachedString237() + totalRow.ToString();
            ((Excel.Range)reportSheet.Rows[range, missing]).Select();
            ((Excel.Range)excel.Selection).RowHeight = 24.3;
            ((Excel.Range)excel.Selection).Font.Bold = true;
            ((Excel._Workbook)dataBook).Close(false, missing, missing);
            File.Delete(dataPath);

            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    session.Close2();
                    return false;
                }
                worker.ReportProgress(80);
            }

            if (reportRows.Count() == 0)
            {
                session.Close2();
            }
            else if (options.Action == Reports2.ProgressDialog.TaskKind.None)
            {
                reportSheet.Range[StringTable.CachedString238() + firstRow.ToString(), missing].Select();
                reportBook.Save();
                ((Excel._Workbook)reportBook).Close(missing, missing, missing);
                session.Close2();
                Process.Start(templatePath);
                AppHelpers.LogEvent(templatePath);
            }
            else if (options.Action == Reports2.ProgressDialog.TaskKind.Idle)
            {
                ((Excel._Workbook)reportBook).PrintOut(missing, missing, missing, missing, missing, missing, missing, missing);
                ((Excel._Workbook)reportBook).Close(missing, missing, missing);
                File.Delete(templatePath);
                session.Close2();
            }

            if (worker != null)
            {
                worker.ReportProgress(100);
            }
            return true;
        }

        private void ResetForm()
        {
            object[] choices = ReportHelpers.QuerySingle(formId);
            ReportDateBox.ApplyFillMode();
            StartCustCodeTextBox.Text = StringTable.GetText4();
            EndCustCodeTextBox.Text = StringTable.GetText4();
            StartInvoiceDateBox.ApplyFillMode();
            EndInvoiceDateBox.ApplyFillMode();
            Group1ComboBox.Items.Clear();
            string[] items = (string[])choices[0];
            for (int i = 0; i <= items.Length - 1; i++)
            {
                Group1ComboBox.Items.Add(items[i]);
            }
            ((ComboBox)Group1ComboBox).SelectedIndex = 0;
            Group2ComboBox.Items.Clear();
            items = (string[])choices[1];
            for (int i = 0; i <= items.Length - 1; i++)
            {
                Group2ComboBox.Items.Add(items[i]);
            }
            ((ComboBox)Group2ComboBox).SelectedIndex = 0;
            Group3ComboBox.Items.Clear();
            items = (string[])choices[2];
            for (int i = 0; i <= items.Length - 1; i++)
            {
                Group3ComboBox.Items.Add(items[i]);
            }
            ((ComboBox)Group3ComboBox).SelectedIndex = 0;
            ((ComboBox)CurrencyComboBox).SelectedIndex = 0;
            ((ComboBox)LanguageComboBox).SelectedIndex = 0;
            AppHelpers.SelectDefaultPrinter(PrinterComboBox);
            ReportDateBox.Focus();
        }

        private void ReportForm3_Load(object sender, EventArgs e)
        {
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.ReportKey(), StringTable.AccessRightKey(), tabPage.Title, true, true))
            {
                base.ResetMenus();
                MyServices.Forms.MainForm.CompanyDesktop.RemovePage(MyServices.Forms.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                return;
            }

            EnableToolbarFlags();
            if (Operators.CompareString(formId, StringTable.PrimaryFormId(), false) == 0)
            {
                accountTypeCode = StringTable.CachedString236();
                amountSign = decimal.MinusOne;
                searchMode = AccountSearchForm.SearchMode.WildcardAny;
                partyLabel = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.PartyTranslationSuffix(), StringTable.PrimaryPartyKey(), AppConfig.LastFileName);
            }
            else if (Operators.CompareString(formId, StringTable.SecondaryFormId(), false) == 0)
            {
                accountTypeCode = StringTable.CachedString881();
                amountSign = decimal.One;
                searchMode = AccountSearchForm.SearchMode.WildcardAll;
                partyLabel = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.PartyTranslationSuffix(), StringTable.SecondaryPartyKey(), AppConfig.LastFileName);
            }
            StartCustCodeLabel.Text = StartCustCodeLabel.Text.Replace(StringTable.PartyPlaceholder(), partyLabel);
            EndCustCodeLabel.Text = EndCustCodeLabel.Text.Replace(StringTable.PartyPlaceholder(), partyLabel);
            if (!DataStore.DebuggerAttached)
            {
                TestButton.Visible = false;
            }
            CurrencyComboBox.Items.Clear();
            CurrencyComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CurrencyTranslationSuffix(), StringTable.CurrencyOptionOneKey(), AppConfig.LastFileName));
            CurrencyComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CurrencyTranslationSuffix(), StringTable.CurrencyOptionTwoKey(), AppConfig.LastFileName));
            AppHelpers.FillChoicesWithOption(LanguageComboBox, true);
            AppHelpers.LoadPrinterList(PrinterComboBox);
            ResetForm();
        }

        private void ShowAccountSearch(OverwriteTextBox textBox)
        {
            AccountSearchForm search = new AccountSearchForm(searchMode);
            if (search.ShowDialog() == DialogResult.Cancel)
            {
                search.Close();
                textBox.Focus();
                textBox.SelectionLength = 0;
            }
            else
            {
                textBox.Text = search.GetSelectedAccountCode();
                search.Close();
                textBox.Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        public ReportSettings CollectSettings()
        {
            ReportSettings settings = new ReportSettings();
            settings.ReportDate = ReportDateBox.IsoDate;
            settings.StartInvoiceDate = StartInvoiceDateBox.IsoDate;
            settings.EndInvoiceDate = EndInvoiceDateBox.IsoDate;
            settings.StartCustCode = StartCustCodeTextBox.Text;
            settings.EndCustCode = EndCustCodeTextBox.Text;
            settings.Group1Code = ((ComboBox)Group1ComboBox).Text;
            settings.Group2Code = ((ComboBox)Group2ComboBox).Text;
            settings.Group3Code = ((ComboBox)Group3ComboBox).Text;
            switch (((ComboBox)CurrencyComboBox).SelectedIndex)
            {
                case 0:
                    settings.IncludeSummary = true;
                    break;
                case 1:
                    settings.IncludeSummary = false;
                    break;
            }
            settings.Language = AppHelpers.GetModeLabelFor(((ComboBox)LanguageComboBox).SelectedIndex, true);
            settings.PrinterName = ((ComboBox)PrinterComboBox).Text;
            return settings;
        }

        private void EndCustCodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                ShowAccountSearch(EndCustCodeTextBox);
                e.Handled = true;
            }
        }

        private void StartCustCodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                ShowAccountSearch(StartCustCodeTextBox);
                e.Handled = true;
            }
        }

        private void StartCustCodeTextBox_Validated(object sender, EventArgs e)
        {
            if (EndCustCodeTextBox.Text.Trim().Length == 0)
            {
                EndCustCodeTextBox.Text = StartCustCodeTextBox.Text;
            }
        }

        public class ReportSettings
        {
            private string reportDate;
            private string startCustCode;
            private string endCustCode;
            private string startInvoiceDate;
            private string endInvoiceDate;
            private string group1Code;
            private string group2Code;
            private string group3Code;
            private bool includeSummary;
            private string language;
            private string printerName;
            private Reports2.ProgressDialog.TaskKind action;

            public ReportSettings()
            {
                reportDate = StringTable.GetText4();
                startCustCode = StringTable.GetText4();
                endCustCode = StringTable.GetText4();
                startInvoiceDate = StringTable.GetText4();
                endInvoiceDate = StringTable.GetText4();
                group1Code = StringTable.GetText4();
                group2Code = StringTable.GetText4();
                group3Code = StringTable.GetText4();
                includeSummary = false;
                language = StringTable.CachedString320();
                printerName = StringTable.GetText4();
            }

            public string ReportDate
            {
                get { return reportDate; }
                set { reportDate = value; }
            }

            public string StartCustCode
            {
                get { return startCustCode; }
                set { startCustCode = value; }
            }

            public string EndCustCode
            {
                get { return endCustCode; }
                set { endCustCode = value; }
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

            public string Group1Code
            {
                get { return group1Code; }
                set { group1Code = value; }
            }

            public string Group2Code
            {
                get { return group2Code; }
                set { group2Code = value; }
            }

            public string Group3Code
            {
                get { return group3Code; }
                set { group3Code = value; }
            }

            public bool IncludeSummary
            {
                get { return includeSummary; }
                set { includeSummary = value; }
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

            public Reports2.ProgressDialog.TaskKind Action
            {
                get { return action; }
                set { action = value; }
            }
        }
    }
}
