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
            ((System.ComponentModel.ISupportInitialize)this.ClearMenus()).BeginInit();
            this.SuspendLayout();
            this.RunLayoutSequence().Armed = true;
            this.RunLayoutSequence().ScalingEnabled = true;
            this.RunLayoutSequence().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.RunLayoutSequence().Location = new Point(11, 591);
            this.RunLayoutSequence().Margin = new Padding(2, 28, 2, 2);
            this.RunLayoutSequence().Name = Localization.StringTable.ResetButtonName();
            this.RunLayoutSequence().LeftOffset = 0;
            this.RunLayoutSequence().WidthOffset = 0;
            this.RunLayoutSequence().Size = new Size(110, 24);
            this.RunLayoutSequence().TabIndex = 190;
            this.RunLayoutSequence().TabStop = false;
            this.RunLayoutSequence().Text = Localization.StringTable.ResetButtonText();
            this.RunLayoutSequence().ToolTipText = Localization.StringTable.GetText4();
            this.RunLayoutSequence().UseVisualStyleBackColor = true;
            this.ReadFileFilter().Armed = true;
            this.ReadFileFilter().ScalingEnabled = true;
            this.ReadFileFilter().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.ReadFileFilter().Location = new Point(239, 591);
            this.ReadFileFilter().Margin = new Padding(2, 28, 2, 2);
            this.ReadFileFilter().Name = Localization.StringTable.PrintButtonName();
            this.ReadFileFilter().LeftOffset = 0;
            this.ReadFileFilter().WidthOffset = 0;
            this.ReadFileFilter().Size = new Size(110, 24);
            this.ReadFileFilter().TabIndex = 189;
            this.ReadFileFilter().TabStop = false;
            this.ReadFileFilter().Text = Localization.StringTable.PrintButtonText();
            this.ReadFileFilter().ToolTipText = Localization.StringTable.GetText4();
            this.ReadFileFilter().UseVisualStyleBackColor = true;
            this.ReadTextAppendEnabled().SetEnabled(true);
            this.ReadTextAppendEnabled().BackColor = SystemColors.Window;
            this.ReadTextAppendEnabled().SetNormalBackColor(SystemColors.Window);
            this.ReadTextAppendEnabled().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.ReadTextAppendEnabled().DrawMode = DrawMode.OwnerDrawVariable;
            this.ReadTextAppendEnabled().DropDownStyle = ComboBoxStyle.DropDownList;
            this.ReadTextAppendEnabled().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ReadTextAppendEnabled().ForeColor = SystemColors.WindowText;
            this.ReadTextAppendEnabled().SetNormalForeColor(SystemColors.WindowText);
            this.ReadTextAppendEnabled().SetDisabledForeColor(SystemColors.WindowText);
            this.ReadTextAppendEnabled().FormattingEnabled = true;
            this.ReadTextAppendEnabled().SetOwnerDrawEnabled(false);
            this.ReadTextAppendEnabled().Location = new Point(175, 203);
            this.ReadTextAppendEnabled().Margin = new Padding(2);
            this.ReadTextAppendEnabled().Name = Localization.StringTable.LanguageComboBoxName();
            this.ReadTextAppendEnabled().SetLeftOffset(0);
            this.ReadTextAppendEnabled().SetWidthOffset(0);
            this.ReadTextAppendEnabled().Size = new Size(146, 26);
            this.ReadTextAppendEnabled().TabIndex = 208;
            this.ReadTextAppendEnabled().SetStoredText(Localization.StringTable.GetText4());
            this.ResetMenus().SetAppendTitleSuffix(true);
            this.ResetMenus().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ResetMenus().Location = new Point(11, 206);
            this.ResetMenus().Margin = new Padding(2);
            this.ResetMenus().Name = Localization.StringTable.LanguageLabelName();
            this.ResetMenus().SetLeftOffset(0);
            this.ResetMenus().SetWidthOffset(0);
            this.ResetMenus().Size = new Size(160, 22);
            this.ResetMenus().TabIndex = 207;
            this.ResetMenus().Text = Localization.StringTable.LanguageLabelText();
            this.ResetMenus().SetHintText(Localization.StringTable.GetText4());
            this.CanDropFiles().UseDateMask = false;
            this.CanDropFiles().ControlEnabled = true;
            this.CanDropFiles().BackColor = SystemColors.Window;
            this.CanDropFiles().EnabledBackColor = SystemColors.Window;
            this.CanDropFiles().DisabledBackColor = Color.FromArgb(255, 255, 208);
            this.CanDropFiles().FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
            this.CanDropFiles().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.CanDropFiles().ForeColor = SystemColors.WindowText;
            this.CanDropFiles().EnabledForeColor = SystemColors.WindowText;
            this.CanDropFiles().DisabledForeColor = SystemColors.WindowText;
            this.CanDropFiles().DateValue = new DateTime(0L);
            this.CanDropFiles().SelectOnEnter = false;
            this.CanDropFiles().Location = new Point(175, 48);
            this.CanDropFiles().Margin = new Padding(2);
            this.CanDropFiles().MaxLength = 10;
            this.CanDropFiles().Name = Localization.StringTable.EndDateBoxName();
            this.CanDropFiles().CompactDate = Localization.StringTable.GetText4();
            this.CanDropFiles().LeftInset = 0;
            this.CanDropFiles().WidthInset = 0;
            this.CanDropFiles().Size = new Size(100, 22);
            this.CanDropFiles().TabIndex = 200;
            this.CanDropFiles().Text = Localization.StringTable.CachedString260();
            this.CanDropFiles().PlaceholderText = Localization.StringTable.GetText4();
            this.CanDropFiles().WordWrap = false;
            this.ReadIsScaled().SetAppendTitleSuffix(true);
            this.ReadIsScaled().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ReadIsScaled().Location = new Point(11, 51);
            this.ReadIsScaled().Margin = new Padding(2);
            this.ReadIsScaled().Name = Localization.StringTable.EndDateLabelName();
            this.ReadIsScaled().SetLeftOffset(0);
            this.ReadIsScaled().SetWidthOffset(0);
            this.ReadIsScaled().Size = new Size(157, 22);
            this.ReadIsScaled().TabIndex = 199;
            this.ReadIsScaled().Text = Localization.StringTable.EndDateLabelText();
            this.ReadIsScaled().SetHintText(Localization.StringTable.GetText4());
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
            this.ScaleControlLayout().Armed = true;
            this.ScaleControlLayout().ScalingEnabled = true;
            this.ScaleControlLayout().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.ScaleControlLayout().Location = new Point(353, 591);
            this.ScaleControlLayout().Margin = new Padding(2, 28, 2, 2);
            this.ScaleControlLayout().Name = Localization.StringTable.TestButtonName();
            this.ScaleControlLayout().LeftOffset = 0;
            this.ScaleControlLayout().WidthOffset = 0;
            this.ScaleControlLayout().Size = new Size(110, 24);
            this.ScaleControlLayout().TabIndex = 217;
            this.ScaleControlLayout().TabStop = false;
            this.ScaleControlLayout().Text = Localization.StringTable.TestButtonText();
            this.ScaleControlLayout().ToolTipText = Localization.StringTable.GetText4();
            this.ScaleControlLayout().UseVisualStyleBackColor = true;
            this.InvokeLayoutHooks().Armed = true;
            this.InvokeLayoutHooks().ScalingEnabled = true;
            this.InvokeLayoutHooks().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.InvokeLayoutHooks().Location = new Point(125, 591);
            this.InvokeLayoutHooks().Margin = new Padding(2, 28, 2, 2);
            this.InvokeLayoutHooks().Name = Localization.StringTable.PreviewButtonName();
            this.InvokeLayoutHooks().LeftOffset = 0;
            this.InvokeLayoutHooks().WidthOffset = 0;
            this.InvokeLayoutHooks().Size = new Size(110, 24);
            this.InvokeLayoutHooks().TabIndex = 218;
            this.InvokeLayoutHooks().TabStop = false;
            this.InvokeLayoutHooks().Text = Localization.StringTable.PreviewButtonText();
            this.InvokeLayoutHooks().ToolTipText = Localization.StringTable.GetText4();
            this.InvokeLayoutHooks().UseVisualStyleBackColor = true;
            this.ClearMenus().WriteEnabledState(true);
            this.ClearMenus().BackColor = Color.FromArgb(255, 255, 255);
            this.ClearMenus().WriteEnabledBackColor(Color.FromArgb(255, 255, 255));
            this.ClearMenus().WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.ClearMenus().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ClearMenus().ForeColor = SystemColors.WindowText;
            this.ClearMenus().WriteEnabledForeColor(SystemColors.WindowText);
            this.ClearMenus().WriteDisabledForeColor(SystemColors.WindowText);
            this.ClearMenus().WriteColorsCustomized(false);
            this.ClearMenus().Location = new Point(175, 124);
            this.ClearMenus().Margin = new Padding(2);
            this.ClearMenus().Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.ClearMenus().Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ClearMenus().Name = Localization.StringTable.DisclosureLevelSpinnerName();
            this.ClearMenus().ReadOnly = true;
            this.ClearMenus().WriteStoredOffsetX(0);
            this.ClearMenus().WriteStoredOffsetY(0);
            this.ClearMenus().Size = new Size(60, 25);
            this.ClearMenus().TabIndex = 248;
            this.ClearMenus().TextAlign = HorizontalAlignment.Center;
            this.ClearMenus().WriteTag(Localization.StringTable.GetText4());
            this.ClearMenus().Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.HideFileMenu().SetAppendTitleSuffix(true);
            this.HideFileMenu().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.HideFileMenu().Location = new Point(11, 127);
            this.HideFileMenu().Margin = new Padding(2);
            this.HideFileMenu().Name = Localization.StringTable.DisclosureLevelLabelName();
            this.HideFileMenu().SetLeftOffset(0);
            this.HideFileMenu().SetWidthOffset(0);
            this.HideFileMenu().Size = new Size(157, 22);
            this.HideFileMenu().TabIndex = 247;
            this.HideFileMenu().Text = Localization.StringTable.DisclosureLevelLabelText();
            this.HideFileMenu().SetHintText(Localization.StringTable.GetText4());
            this.HideAlternateMenu().SetEnabled(true);
            this.HideAlternateMenu().BackColor = SystemColors.Window;
            this.HideAlternateMenu().SetNormalBackColor(SystemColors.Window);
            this.HideAlternateMenu().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.HideAlternateMenu().DrawMode = DrawMode.OwnerDrawVariable;
            this.HideAlternateMenu().DropDownStyle = ComboBoxStyle.DropDownList;
            this.HideAlternateMenu().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.HideAlternateMenu().ForeColor = SystemColors.WindowText;
            this.HideAlternateMenu().SetNormalForeColor(SystemColors.WindowText);
            this.HideAlternateMenu().SetDisabledForeColor(SystemColors.WindowText);
            this.HideAlternateMenu().FormattingEnabled = true;
            this.HideAlternateMenu().SetOwnerDrawEnabled(false);
            this.HideAlternateMenu().Location = new Point(175, 163);
            this.HideAlternateMenu().Margin = new Padding(2);
            this.HideAlternateMenu().Name = Localization.StringTable.ConfirmStatusComboBoxName();
            this.HideAlternateMenu().SetLeftOffset(0);
            this.HideAlternateMenu().SetWidthOffset(0);
            this.HideAlternateMenu().Size = new Size(146, 26);
            this.HideAlternateMenu().TabIndex = 250;
            this.HideAlternateMenu().SetStoredText(Localization.StringTable.GetText4());
            this.ReadStoredOffsetX().SetAppendTitleSuffix(true);
            this.ReadStoredOffsetX().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ReadStoredOffsetX().Location = new Point(11, 166);
            this.ReadStoredOffsetX().Margin = new Padding(2);
            this.ReadStoredOffsetX().Name = Localization.StringTable.ConfirmStatusLabelName();
            this.ReadStoredOffsetX().SetLeftOffset(0);
            this.ReadStoredOffsetX().SetWidthOffset(0);
            this.ReadStoredOffsetX().Size = new Size(160, 22);
            this.ReadStoredOffsetX().TabIndex = 249;
            this.ReadStoredOffsetX().Text = Localization.StringTable.ConfirmStatusLabelText();
            this.ReadStoredOffsetX().SetHintText(Localization.StringTable.GetText4());
            this.ReadStoredOffsetY().SetEnabled(true);
            this.ReadStoredOffsetY().BackColor = SystemColors.Window;
            this.ReadStoredOffsetY().SetNormalBackColor(SystemColors.Window);
            this.ReadStoredOffsetY().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.ReadStoredOffsetY().DrawMode = DrawMode.OwnerDrawVariable;
            this.ReadStoredOffsetY().DropDownStyle = ComboBoxStyle.DropDownList;
            this.ReadStoredOffsetY().Font = new Font(Localization.StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ReadStoredOffsetY().ForeColor = SystemColors.WindowText;
            this.ReadStoredOffsetY().SetNormalForeColor(SystemColors.WindowText);
            this.ReadStoredOffsetY().SetDisabledForeColor(SystemColors.WindowText);
            this.ReadStoredOffsetY().FormattingEnabled = true;
            this.ReadStoredOffsetY().SetOwnerDrawEnabled(false);
            this.ReadStoredOffsetY().Location = new Point(175, 84);
            this.ReadStoredOffsetY().Margin = new Padding(2);
            this.ReadStoredOffsetY().Name = Localization.StringTable.FromFiscalDateComboBoxName();
            this.ReadStoredOffsetY().SetLeftOffset(0);
            this.ReadStoredOffsetY().SetWidthOffset(0);
            this.ReadStoredOffsetY().Size = new Size(146, 26);
            this.ReadStoredOffsetY().TabIndex = 252;
            this.ReadStoredOffsetY().SetStoredText(Localization.StringTable.GetText4());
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
            this.Controls.Add(this.ReadStoredOffsetY());
            this.Controls.Add(this.GetLabelFromFiscalDate());
            this.Controls.Add(this.HideAlternateMenu());
            this.Controls.Add(this.ReadStoredOffsetX());
            this.Controls.Add(this.ClearMenus());
            this.Controls.Add(this.HideFileMenu());
            this.Controls.Add(this.InvokeLayoutHooks());
            this.Controls.Add(this.ScaleControlLayout());
            this.Controls.Add(this.PrinterComboBox());
            this.Controls.Add(this.PrinterLabel());
            this.Controls.Add(this.ReadTextAppendEnabled());
            this.Controls.Add(this.ResetMenus());
            this.Controls.Add(this.CanDropFiles());
            this.Controls.Add(this.ReadIsScaled());
            this.Controls.Add(this.StartDateBox());
            this.Controls.Add(this.StartDateLabel());
            this.Controls.Add(this.RunLayoutSequence());
            this.Controls.Add(this.ReadFileFilter());
            this.Name = Localization.StringTable.DisclosureReportFormName();
            this.Padding = new Padding(9);
            this.WriteStoredOffsetY(200);
            this.Size = new Size(1232, 626);
            ((System.ComponentModel.ISupportInitialize)this.ClearMenus()).EndInit();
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

        internal virtual ScalingButton RunLayoutSequence()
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

        internal virtual ScalingButton ReadFileFilter()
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

        internal virtual StyledComboBox ReadTextAppendEnabled()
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

        internal virtual ScaledLabel ResetMenus()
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

        internal virtual DateTextBox CanDropFiles()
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

        internal virtual ScaledLabel ReadIsScaled()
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

        internal virtual ScalingButton ScaleControlLayout()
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

        internal virtual ScalingButton InvokeLayoutHooks()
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
