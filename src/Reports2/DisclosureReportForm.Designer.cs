using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;

namespace Reports2
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class DisclosureReportForm : FileDropControl
    {
        /// <summary>
        /// Base disposal sits in the finally block so it still runs if disposing the component
        /// container throws.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The container is only created when the form holds components that need one, so
                // it may be null here.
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
        /// The numeric spinner is wrapped in BeginInit and EndInit so that its Minimum, Maximum and
        /// Value can be set in any order without an intermediate clamp. Layout stays suspended
        /// until every control has been added.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SetResetButton(new ScalingButton());
            this.SetPrintButton(new ScalingButton());
            this.SetLanguageComboBox(new StyledComboBox());
            this.SetLanguageLabel(new ScaledLabel());
            this.SetEndDateBox(new DateTextBox());
            this.SetEndDateLabel(new ScaledLabel());
            this.SetStartDateBox(new DateTextBox());
            this.SetStartDateLabel(new ScaledLabel());
            this.SetPrinterComboBox(new StyledComboBox());
            this.SetPrinterLabel(new ScaledLabel());
            this.SetTestButton(new ScalingButton());
            this.SetButtonPreview(new ScalingButton());
            this.SetNumericDisclosureLevel(new ThemedNumericUpDown());
            this.SetLabelDisclosureLevel(new ScaledLabel());
            this.SetComboConfirmStatus(new StyledComboBox());
            this.SetLabelConfirmStatus(new ScaledLabel());
            this.SetComboFromFiscalDate(new StyledComboBox());
            this.SetLabelFromFiscalDate(new ScaledLabel());
            this.SetPanelBranchList(new BranchCheckListForm());
            this.SetLabelBranchList(new ScaledLabel());
            ((System.ComponentModel.ISupportInitialize)this.GetNumericDisclosureLevel()).BeginInit();
            this.SuspendLayout();
            this.ResetButton().Armed = true;
            this.ResetButton().ScalingEnabled = true;
            this.ResetButton().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.ResetButton().Location = new Point(11, 591);
            this.ResetButton().Margin = new Padding(2, 28, 2, 2);
            this.ResetButton().Name = Localization.StringTable.ResetButtonName();
            this.ResetButton().LeftOffset = 0;
            this.ResetButton().WidthOffset = 0;
            this.ResetButton().Size = new Size(110, 24);
            this.ResetButton().TabIndex = 190;
            this.ResetButton().TabStop = false;
            this.ResetButton().Text = Localization.StringTable.ResetButtonText();
            this.ResetButton().ToolTipText = Localization.StringTable.GetText4();
            this.ResetButton().UseVisualStyleBackColor = true;
            this.PrintButton().Armed = true;
            this.PrintButton().ScalingEnabled = true;
            this.PrintButton().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.PrintButton().Location = new Point(239, 591);
            this.PrintButton().Margin = new Padding(2, 28, 2, 2);
            this.PrintButton().Name = Localization.StringTable.PrintButtonName();
            this.PrintButton().LeftOffset = 0;
            this.PrintButton().WidthOffset = 0;
            this.PrintButton().Size = new Size(110, 24);
            this.PrintButton().TabIndex = 189;
            this.PrintButton().TabStop = false;
            this.PrintButton().Text = Localization.StringTable.PrintButtonText();
            this.PrintButton().ToolTipText = Localization.StringTable.GetText4();
            this.PrintButton().UseVisualStyleBackColor = true;
            this.LanguageComboBox().SetEnabled(true);
            this.LanguageComboBox().BackColor = SystemColors.Window;
            this.LanguageComboBox().SetNormalBackColor(SystemColors.Window);
            this.LanguageComboBox().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.LanguageComboBox().DrawMode = DrawMode.OwnerDrawVariable;
            this.LanguageComboBox().DropDownStyle = ComboBoxStyle.DropDownList;
            this.LanguageComboBox().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LanguageComboBox().ForeColor = SystemColors.WindowText;
            this.LanguageComboBox().SetNormalForeColor(SystemColors.WindowText);
            this.LanguageComboBox().SetDisabledForeColor(SystemColors.WindowText);
            this.LanguageComboBox().FormattingEnabled = true;
            this.LanguageComboBox().SetOwnerDrawEnabled(false);
            this.LanguageComboBox().Location = new Point(175, 203);
            this.LanguageComboBox().Margin = new Padding(2);
            this.LanguageComboBox().Name = Localization.StringTable.LanguageComboBoxName();
            this.LanguageComboBox().SetLeftOffset(0);
            this.LanguageComboBox().SetWidthOffset(0);
            this.LanguageComboBox().Size = new Size(146, 26);
            this.LanguageComboBox().TabIndex = 208;
            this.LanguageComboBox().SetStoredText(Localization.StringTable.GetText4());
            this.LanguageLabel().SetAppendTitleSuffix(true);
            this.LanguageLabel().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.LanguageLabel().Location = new Point(11, 206);
            this.LanguageLabel().Margin = new Padding(2);
            this.LanguageLabel().Name = Localization.StringTable.LanguageLabelName();
            this.LanguageLabel().SetLeftOffset(0);
            this.LanguageLabel().SetWidthOffset(0);
            this.LanguageLabel().Size = new Size(160, 22);
            this.LanguageLabel().TabIndex = 207;
            this.LanguageLabel().Text = Localization.StringTable.LanguageLabelText();
            this.LanguageLabel().SetHintText(Localization.StringTable.GetText4());
            this.EndDateBox().UseDateMask = false;
            this.EndDateBox().ControlEnabled = true;
            this.EndDateBox().BackColor = SystemColors.Window;
            this.EndDateBox().EnabledBackColor = SystemColors.Window;
            this.EndDateBox().DisabledBackColor = Color.FromArgb(255, 255, 208);
            this.EndDateBox().FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
            this.EndDateBox().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.EndDateBox().ForeColor = SystemColors.WindowText;
            this.EndDateBox().EnabledForeColor = SystemColors.WindowText;
            this.EndDateBox().DisabledForeColor = SystemColors.WindowText;
            this.EndDateBox().DateValue = new DateTime(0L);
            this.EndDateBox().SelectOnEnter = false;
            this.EndDateBox().Location = new Point(175, 48);
            this.EndDateBox().Margin = new Padding(2);
            this.EndDateBox().MaxLength = 10;
            this.EndDateBox().Name = Localization.StringTable.EndDateBoxName();
            this.EndDateBox().CompactDate = Localization.StringTable.GetText4();
            this.EndDateBox().LeftInset = 0;
            this.EndDateBox().WidthInset = 0;
            this.EndDateBox().Size = new Size(100, 22);
            this.EndDateBox().TabIndex = 200;
            this.EndDateBox().Text = Localization.StringTable.CachedString260();
            this.EndDateBox().PlaceholderText = Localization.StringTable.GetText4();
            this.EndDateBox().WordWrap = false;
            this.EndDateLabel().SetAppendTitleSuffix(true);
            this.EndDateLabel().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.EndDateLabel().Location = new Point(11, 51);
            this.EndDateLabel().Margin = new Padding(2);
            this.EndDateLabel().Name = Localization.StringTable.EndDateLabelName();
            this.EndDateLabel().SetLeftOffset(0);
            this.EndDateLabel().SetWidthOffset(0);
            this.EndDateLabel().Size = new Size(157, 22);
            this.EndDateLabel().TabIndex = 199;
            this.EndDateLabel().Text = Localization.StringTable.EndDateLabelText();
            this.EndDateLabel().SetHintText(Localization.StringTable.GetText4());
            this.StartDateBox().UseDateMask = false;
            this.StartDateBox().ControlEnabled = true;
            this.StartDateBox().BackColor = SystemColors.Window;
            this.StartDateBox().EnabledBackColor = SystemColors.Window;
            this.StartDateBox().DisabledBackColor = Color.FromArgb(255, 255, 208);
            this.StartDateBox().FillMode = DateTextBox.DatePreset.Custom;
            this.StartDateBox().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.StartDateBox().ForeColor = SystemColors.WindowText;
            this.StartDateBox().EnabledForeColor = SystemColors.WindowText;
            this.StartDateBox().DisabledForeColor = SystemColors.WindowText;
            this.StartDateBox().DateValue = new DateTime(0L);
            this.StartDateBox().SelectOnEnter = false;
            this.StartDateBox().Location = new Point(175, 22);
            this.StartDateBox().Margin = new Padding(2);
            this.StartDateBox().MaxLength = 10;
            this.StartDateBox().Name = Localization.StringTable.StartDateBoxName();
            this.StartDateBox().CompactDate = Localization.StringTable.GetText4();
            this.StartDateBox().LeftInset = 0;
            this.StartDateBox().WidthInset = 0;
            this.StartDateBox().Size = new Size(100, 22);
            this.StartDateBox().TabIndex = 198;
            this.StartDateBox().Text = Localization.StringTable.CachedString260();
            this.StartDateBox().PlaceholderText = Localization.StringTable.GetText4();
            this.StartDateBox().WordWrap = false;
            this.StartDateLabel().SetAppendTitleSuffix(true);
            this.StartDateLabel().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.StartDateLabel().Location = new Point(11, 25);
            this.StartDateLabel().Margin = new Padding(2);
            this.StartDateLabel().Name = Localization.StringTable.StartDateLabelName();
            this.StartDateLabel().SetLeftOffset(0);
            this.StartDateLabel().SetWidthOffset(0);
            this.StartDateLabel().Size = new Size(157, 22);
            this.StartDateLabel().TabIndex = 197;
            this.StartDateLabel().Text = Localization.StringTable.StartDateLabelText();
            this.StartDateLabel().SetHintText(Localization.StringTable.GetText4());
            this.PrinterComboBox().SetEnabled(true);
            this.PrinterComboBox().BackColor = SystemColors.Window;
            this.PrinterComboBox().SetNormalBackColor(SystemColors.Window);
            this.PrinterComboBox().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.PrinterComboBox().DrawMode = DrawMode.OwnerDrawVariable;
            this.PrinterComboBox().DropDownStyle = ComboBoxStyle.DropDownList;
            this.PrinterComboBox().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.PrinterComboBox().ForeColor = SystemColors.WindowText;
            this.PrinterComboBox().SetNormalForeColor(SystemColors.WindowText);
            this.PrinterComboBox().SetDisabledForeColor(SystemColors.WindowText);
            this.PrinterComboBox().FormattingEnabled = true;
            this.PrinterComboBox().SetOwnerDrawEnabled(false);
            this.PrinterComboBox().Location = new Point(175, 233);
            this.PrinterComboBox().Margin = new Padding(2);
            this.PrinterComboBox().Name = Localization.StringTable.PrinterComboBoxName();
            this.PrinterComboBox().SetLeftOffset(0);
            this.PrinterComboBox().SetWidthOffset(0);
            this.PrinterComboBox().Size = new Size(288, 26);
            this.PrinterComboBox().Sorted = true;
            this.PrinterComboBox().TabIndex = 210;
            this.PrinterComboBox().SetStoredText(Localization.StringTable.GetText4());
            this.PrinterLabel().SetAppendTitleSuffix(true);
            this.PrinterLabel().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.PrinterLabel().Location = new Point(11, 236);
            this.PrinterLabel().Margin = new Padding(2);
            this.PrinterLabel().Name = Localization.StringTable.PrinterLabelName();
            this.PrinterLabel().SetLeftOffset(0);
            this.PrinterLabel().SetWidthOffset(0);
            this.PrinterLabel().Size = new Size(160, 22);
            this.PrinterLabel().TabIndex = 209;
            this.PrinterLabel().Text = Localization.StringTable.PrinterLabelText();
            this.PrinterLabel().SetHintText(Localization.StringTable.GetText4());
            this.TestButton().Armed = true;
            this.TestButton().ScalingEnabled = true;
            this.TestButton().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.TestButton().Location = new Point(353, 591);
            this.TestButton().Margin = new Padding(2, 28, 2, 2);
            this.TestButton().Name = Localization.StringTable.TestButtonName();
            this.TestButton().LeftOffset = 0;
            this.TestButton().WidthOffset = 0;
            this.TestButton().Size = new Size(110, 24);
            this.TestButton().TabIndex = 217;
            this.TestButton().TabStop = false;
            this.TestButton().Text = Localization.StringTable.TestButtonText();
            this.TestButton().ToolTipText = Localization.StringTable.GetText4();
            this.TestButton().UseVisualStyleBackColor = true;
            this.PreviewButton().Armed = true;
            this.PreviewButton().ScalingEnabled = true;
            this.PreviewButton().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.PreviewButton().Location = new Point(125, 591);
            this.PreviewButton().Margin = new Padding(2, 28, 2, 2);
            this.PreviewButton().Name = Localization.StringTable.PreviewButtonName();
            this.PreviewButton().LeftOffset = 0;
            this.PreviewButton().WidthOffset = 0;
            this.PreviewButton().Size = new Size(110, 24);
            this.PreviewButton().TabIndex = 218;
            this.PreviewButton().TabStop = false;
            this.PreviewButton().Text = Localization.StringTable.PreviewButtonText();
            this.PreviewButton().ToolTipText = Localization.StringTable.GetText4();
            this.PreviewButton().UseVisualStyleBackColor = true;
            this.GetNumericDisclosureLevel().WriteEnabledState(true);
            this.GetNumericDisclosureLevel().BackColor = Color.FromArgb(255, 255, 255);
            this.GetNumericDisclosureLevel().WriteEnabledBackColor(Color.FromArgb(255, 255, 255));
            this.GetNumericDisclosureLevel().WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.GetNumericDisclosureLevel().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.GetNumericDisclosureLevel().ForeColor = SystemColors.WindowText;
            this.GetNumericDisclosureLevel().WriteEnabledForeColor(SystemColors.WindowText);
            this.GetNumericDisclosureLevel().WriteDisabledForeColor(SystemColors.WindowText);
            this.GetNumericDisclosureLevel().WriteColorsCustomized(false);
            this.GetNumericDisclosureLevel().Location = new Point(175, 124);
            this.GetNumericDisclosureLevel().Margin = new Padding(2);
            this.GetNumericDisclosureLevel().Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.GetNumericDisclosureLevel().Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.GetNumericDisclosureLevel().Name = Localization.StringTable.DisclosureLevelSpinnerName();
            this.GetNumericDisclosureLevel().ReadOnly = true;
            this.GetNumericDisclosureLevel().WriteStoredOffsetX(0);
            this.GetNumericDisclosureLevel().WriteStoredOffsetY(0);
            this.GetNumericDisclosureLevel().Size = new Size(60, 25);
            this.GetNumericDisclosureLevel().TabIndex = 248;
            this.GetNumericDisclosureLevel().TextAlign = HorizontalAlignment.Center;
            this.GetNumericDisclosureLevel().WriteTag(Localization.StringTable.GetText4());
            this.GetNumericDisclosureLevel().Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.GetLabelDisclosureLevel().SetAppendTitleSuffix(true);
            this.GetLabelDisclosureLevel().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.GetLabelDisclosureLevel().Location = new Point(11, 127);
            this.GetLabelDisclosureLevel().Margin = new Padding(2);
            this.GetLabelDisclosureLevel().Name = Localization.StringTable.DisclosureLevelLabelName();
            this.GetLabelDisclosureLevel().SetLeftOffset(0);
            this.GetLabelDisclosureLevel().SetWidthOffset(0);
            this.GetLabelDisclosureLevel().Size = new Size(157, 22);
            this.GetLabelDisclosureLevel().TabIndex = 247;
            this.GetLabelDisclosureLevel().Text = Localization.StringTable.DisclosureLevelLabelText();
            this.GetLabelDisclosureLevel().SetHintText(Localization.StringTable.GetText4());
            this.GetComboConfirmStatus().SetEnabled(true);
            this.GetComboConfirmStatus().BackColor = SystemColors.Window;
            this.GetComboConfirmStatus().SetNormalBackColor(SystemColors.Window);
            this.GetComboConfirmStatus().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.GetComboConfirmStatus().DrawMode = DrawMode.OwnerDrawVariable;
            this.GetComboConfirmStatus().DropDownStyle = ComboBoxStyle.DropDownList;
            this.GetComboConfirmStatus().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.GetComboConfirmStatus().ForeColor = SystemColors.WindowText;
            this.GetComboConfirmStatus().SetNormalForeColor(SystemColors.WindowText);
            this.GetComboConfirmStatus().SetDisabledForeColor(SystemColors.WindowText);
            this.GetComboConfirmStatus().FormattingEnabled = true;
            this.GetComboConfirmStatus().SetOwnerDrawEnabled(false);
            this.GetComboConfirmStatus().Location = new Point(175, 163);
            this.GetComboConfirmStatus().Margin = new Padding(2);
            this.GetComboConfirmStatus().Name = Localization.StringTable.ConfirmStatusComboBoxName();
            this.GetComboConfirmStatus().SetLeftOffset(0);
            this.GetComboConfirmStatus().SetWidthOffset(0);
            this.GetComboConfirmStatus().Size = new Size(146, 26);
            this.GetComboConfirmStatus().TabIndex = 250;
            this.GetComboConfirmStatus().SetStoredText(Localization.StringTable.GetText4());
            this.GetLabelConfirmStatus().SetAppendTitleSuffix(true);
            this.GetLabelConfirmStatus().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.GetLabelConfirmStatus().Location = new Point(11, 166);
            this.GetLabelConfirmStatus().Margin = new Padding(2);
            this.GetLabelConfirmStatus().Name = Localization.StringTable.ConfirmStatusLabelName();
            this.GetLabelConfirmStatus().SetLeftOffset(0);
            this.GetLabelConfirmStatus().SetWidthOffset(0);
            this.GetLabelConfirmStatus().Size = new Size(160, 22);
            this.GetLabelConfirmStatus().TabIndex = 249;
            this.GetLabelConfirmStatus().Text = Localization.StringTable.ConfirmStatusLabelText();
            this.GetLabelConfirmStatus().SetHintText(Localization.StringTable.GetText4());
            this.GetComboFromFiscalDate().SetEnabled(true);
            this.GetComboFromFiscalDate().BackColor = SystemColors.Window;
            this.GetComboFromFiscalDate().SetNormalBackColor(SystemColors.Window);
            this.GetComboFromFiscalDate().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.GetComboFromFiscalDate().DrawMode = DrawMode.OwnerDrawVariable;
            this.GetComboFromFiscalDate().DropDownStyle = ComboBoxStyle.DropDownList;
            this.GetComboFromFiscalDate().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.GetComboFromFiscalDate().ForeColor = SystemColors.WindowText;
            this.GetComboFromFiscalDate().SetNormalForeColor(SystemColors.WindowText);
            this.GetComboFromFiscalDate().SetDisabledForeColor(SystemColors.WindowText);
            this.GetComboFromFiscalDate().FormattingEnabled = true;
            this.GetComboFromFiscalDate().SetOwnerDrawEnabled(false);
            this.GetComboFromFiscalDate().Location = new Point(175, 84);
            this.GetComboFromFiscalDate().Margin = new Padding(2);
            this.GetComboFromFiscalDate().Name = Localization.StringTable.FromFiscalDateComboBoxName();
            this.GetComboFromFiscalDate().SetLeftOffset(0);
            this.GetComboFromFiscalDate().SetWidthOffset(0);
            this.GetComboFromFiscalDate().Size = new Size(146, 26);
            this.GetComboFromFiscalDate().TabIndex = 252;
            this.GetComboFromFiscalDate().SetStoredText(Localization.StringTable.GetText4());
            this.GetLabelFromFiscalDate().SetAppendTitleSuffix(true);
            this.GetLabelFromFiscalDate().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.GetLabelFromFiscalDate().Location = new Point(11, 87);
            this.GetLabelFromFiscalDate().Margin = new Padding(2);
            this.GetLabelFromFiscalDate().Name = Localization.StringTable.FromFiscalDateLabelName();
            this.GetLabelFromFiscalDate().SetLeftOffset(0);
            this.GetLabelFromFiscalDate().SetWidthOffset(0);
            this.GetLabelFromFiscalDate().Size = new Size(160, 22);
            this.GetLabelFromFiscalDate().TabIndex = 251;
            this.GetLabelFromFiscalDate().Text = Localization.StringTable.FromFiscalDateLabelText();
            this.GetLabelFromFiscalDate().SetHintText(Localization.StringTable.GetText4());
            this.GetPanelBranchList().WriteEnabledState(true);
            this.GetPanelBranchList().AutoScroll = true;
            this.GetPanelBranchList().BackColor = SystemColors.Window;
            this.GetPanelBranchList().WriteEnabledBackColor(SystemColors.Window);
            this.GetPanelBranchList().WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.GetPanelBranchList().BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GetPanelBranchList().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.GetPanelBranchList().Location = new Point(675, 51);
            this.GetPanelBranchList().Margin = new Padding(2);
            this.GetPanelBranchList().Name = Localization.StringTable.BranchListPanelName();
            this.GetPanelBranchList().WriteStoredMarginY(100);
            this.GetPanelBranchList().WriteStoredMarginZ(100);
            this.GetPanelBranchList().Size = new Size(535, 535);
            this.GetPanelBranchList().TabIndex = 267;
            this.GetPanelBranchList().Visible = false;
            this.GetLabelBranchList().SetAppendTitleSuffix(true);
            this.GetLabelBranchList().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.GetLabelBranchList().Location = new Point(675, 25);
            this.GetLabelBranchList().Margin = new Padding(2);
            this.GetLabelBranchList().Name = Localization.StringTable.BranchListLabelName();
            this.GetLabelBranchList().SetLeftOffset(100);
            this.GetLabelBranchList().SetWidthOffset(0);
            this.GetLabelBranchList().Size = new Size(220, 22);
            this.GetLabelBranchList().TabIndex = 268;
            this.GetLabelBranchList().Text = Localization.StringTable.BranchListLabelText();
            this.GetLabelBranchList().SetHintText(Localization.StringTable.GetText4());
            this.GetLabelBranchList().Visible = false;
            this.Controls.Add(this.GetPanelBranchList());
            this.Controls.Add(this.GetLabelBranchList());
            this.Controls.Add(this.GetComboFromFiscalDate());
            this.Controls.Add(this.GetLabelFromFiscalDate());
            this.Controls.Add(this.GetComboConfirmStatus());
            this.Controls.Add(this.GetLabelConfirmStatus());
            this.Controls.Add(this.GetNumericDisclosureLevel());
            this.Controls.Add(this.GetLabelDisclosureLevel());
            this.Controls.Add(this.PreviewButton());
            this.Controls.Add(this.TestButton());
            this.Controls.Add(this.PrinterComboBox());
            this.Controls.Add(this.PrinterLabel());
            this.Controls.Add(this.LanguageComboBox());
            this.Controls.Add(this.LanguageLabel());
            this.Controls.Add(this.EndDateBox());
            this.Controls.Add(this.EndDateLabel());
            this.Controls.Add(this.StartDateBox());
            this.Controls.Add(this.StartDateLabel());
            this.Controls.Add(this.ResetButton());
            this.Controls.Add(this.PrintButton());
            this.Name = Localization.StringTable.DisclosureReportFormName();
            this.Padding = new Padding(9);
            this.WriteStoredOffsetY(200);
            this.Size = new Size(1232, 626);
            ((System.ComponentModel.ISupportInitialize)this.GetNumericDisclosureLevel()).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This stays null unless non-visual components are added, which is why Dispose checks it
        /// first.
        /// </summary>
        private IContainer components;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Button_Reset")]
        private ScalingButton resetButton;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Button_Print")]
        private ScalingButton printButton;

        internal virtual ScalingButton ResetButton()
        {
            {
                return this.resetButton;
            }
        }

        /// <summary>
        /// Synchronized locks on the form instance, so two swaps of the same control cannot
        /// interleave. The old control is unhooked before the new one is hooked, so a replaced
        /// button never keeps raising this form's Click handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetResetButton(ScalingButton WithEventsValue)
        {
            EventHandler handler = this.OnResetClick;
            {
                if (resetButton != null)
                {
                    resetButton.Click -= handler;
                }

                resetButton = WithEventsValue;
                if (resetButton != null)
                {
                    resetButton.Click += handler;
                }
            }
        }

        internal virtual ScalingButton PrintButton()
        {
            {
                return this.printButton;
            }
        }

        /// <summary>
        /// The print button is wired to OnEditClick. Swapping the button moves that subscription to
        /// the new control.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPrintButton(ScalingButton WithEventsValue)
        {
            EventHandler handler = this.OnEditClick;
            {
                if (printButton != null)
                {
                    printButton.Click -= handler;
                }

                printButton = WithEventsValue;
                if (printButton != null)
                {
                    printButton.Click += handler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("ComboBox_Language")]
        private StyledComboBox languageComboBox;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Label_Language")]
        private ScaledLabel languageLabel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("DateBox_EndDate")]
        private DateTextBox endDateBox;

        internal virtual StyledComboBox LanguageComboBox()
        {
            {
                return this.languageComboBox;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetLanguageComboBox(StyledComboBox WithEventsValue)
        {
            {
                this.languageComboBox = WithEventsValue;
            }
        }

        internal virtual ScaledLabel LanguageLabel()
        {
            {
                return this.languageLabel;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetLanguageLabel(ScaledLabel WithEventsValue)
        {
            {
                this.languageLabel = WithEventsValue;
            }
        }

        internal virtual DateTextBox EndDateBox()
        {
            {
                return this.endDateBox;
            }
        }

        /// <summary>
        /// The end date uses Validating rather than Validated, so ValidateDateRange can set Cancel
        /// and keep focus in the box until the range is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetEndDateBox(DateTextBox WithEventsValue)
        {
            CancelEventHandler handler = this.ValidateDateRange;
            {
                if (endDateBox != null)
                {
                    endDateBox.Validating -= handler;
                }

                endDateBox = WithEventsValue;
                if (endDateBox != null)
                {
                    endDateBox.Validating += handler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Label_EndDate")]
        private ScaledLabel endDateLabel;

        internal virtual ScaledLabel EndDateLabel()
        {
            {
                return this.endDateLabel;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetEndDateLabel(ScaledLabel WithEventsValue)
        {
            {
                this.endDateLabel = WithEventsValue;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("DateBox_StartDate")]
        private DateTextBox startDateBox;

        internal virtual DateTextBox StartDateBox()
        {
            {
                return this.startDateBox;
            }
        }

        /// <summary>
        /// The start date uses Validated, so OnFromDateChanged runs only after the box has passed
        /// validation and focus has left it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetStartDateBox(DateTextBox WithEventsValue)
        {
            EventHandler handler = this.OnFromDateChanged;
            {
                if (startDateBox != null)
                {
                    startDateBox.Validated -= handler;
                }

                startDateBox = WithEventsValue;
                if (startDateBox != null)
                {
                    startDateBox.Validated += handler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Label_StartDate")]
        private ScaledLabel startDateLabel;

        internal virtual ScaledLabel StartDateLabel()
        {
            {
                return this.startDateLabel;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetStartDateLabel(ScaledLabel WithEventsValue)
        {
            {
                this.startDateLabel = WithEventsValue;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("ComboBox_Printer")]
        private StyledComboBox printerComboBox;

        internal virtual StyledComboBox PrinterComboBox()
        {
            {
                return this.printerComboBox;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPrinterComboBox(StyledComboBox WithEventsValue)
        {
            {
                this.printerComboBox = WithEventsValue;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Label_Printer")]
        private ScaledLabel printerLabel;

        internal virtual ScaledLabel PrinterLabel()
        {
            {
                return this.printerLabel;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPrinterLabel(ScaledLabel WithEventsValue)
        {
            {
                this.printerLabel = WithEventsValue;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Button_Test")]
        private ScalingButton testButton;

        internal virtual ScalingButton TestButton()
        {
            {
                return this.testButton;
            }
        }

        /// <summary>
        /// The test button is wired to OnGenerateClick, and the swap follows the same
        /// unhook-then-hook order as the other buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetTestButton(ScalingButton WithEventsValue)
        {
            EventHandler handler = this.OnGenerateClick;
            {
                if (testButton != null)
                {
                    testButton.Click -= handler;
                }

                testButton = WithEventsValue;
                if (testButton != null)
                {
                    testButton.Click += handler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Button_Preview")]
        private ScalingButton buttonPreview;

        internal virtual ScalingButton PreviewButton()
        {
            {
                return this.buttonPreview;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("NumericUpDown_DisclosureLevel")]
        private ThemedNumericUpDown disclosureLevelSpinner;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Label_DisclosureLevel")]
        private ScaledLabel disclosureLevelLabel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("ComboBox_ConfirmStatus")]
        private StyledComboBox comboConfirmStatus;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Label_ConfirmStatus")]
        private ScaledLabel confirmStatusLabel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("ComboBox_FromFiscalDate")]
        private StyledComboBox comboFromFiscalDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Label_FromFiscalDate")]
        private ScaledLabel fromFiscalDateLabel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Panel_BranchList")]
        private BranchCheckListForm branchListPanel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Label_BranchList")]
        private ScaledLabel branchListLabel;

        /// <summary>
        /// The report index constants are not declared in numeric order: balance sheet is 0,
        /// manufacturing is 1, and profit and loss is 2. Each code string below pairs with the
        /// index of the same report, so changing one side of a pair without the other mismatches
        /// them.
        /// </summary>
        private const int BalanceSheetIndex = 0;
        private const string ManufacturingReportCode = "GLMonthlyManufacturing";
        private const int ProfitAndLossIndex = 2;
        private const string BalanceSheetReportCode = "GLMonthlyBalanceSheet";
        private const int ManufacturingIndex = 1;
        private const string ProfitAndLossReportCode = "GLMonthlyProfitAndLoss";
        private bool IncludeDetails;

        private CustomTabPage presenter;


        private ProgressDialog reportPrinter;

        private LedgerBuilder ReportBuilder;

        private RowCursor Renderer;

        private string reportCode;
    }
}
