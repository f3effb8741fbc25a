/*
 * Hosts a report page. The user picks an account, a date range, a fiscal start, a disclosure
 * level, a detail option, a status, a language and a printer, then previews or prints a
 * spreadsheet built from a template. Load fills the lists from the active data store, and the
 * designer-wired properties connect buttons and boxes to their handlers. BuildSettings copies the
 * inputs into a ReportSettings object, and ExecuteReport hands it to a modal ProgressDialog that
 * runs ExportSummaryToExcelPackage. Each exporter first calls a Prepare method, which runs
 * LedgerBuilder.Generate and one grouped query whose result lands in the shared _rows cursor, then
 * writes those rows into a workbook and views or prints it. Prepare and exporter share _ledger and
 * _rows, so they must run as a pair, and every exporter return path calls _ledger.SaveReport.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
    /// <summary>
    /// Designer-generated report control derived from FileDropControl. InitializeComponent creates
    /// the child controls and stores each one through a virtual property whose setter attaches that
    /// control's event handlers. The rest of the class holds the loading, validation, query
    /// building and spreadsheet export logic.
    /// </summary>
    [DesignerGenerated()]
    public class LedgerReportForm2 : FileDropControl
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block runs base.Dispose even when disposing the component container
            // throws, so the control and its children are still released.
            try
            {
                // Designer components are disposed only on an explicit Dispose call (disposing
                // true), not from a finalizer. A null container means there is nothing of that
                // kind to release.
                if (disposing && Default_components != null)
                {
                    Default_components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Container for designer components that need disposing; Dispose releases it when it is
        /// non-null.
        /// </summary>
        private IContainer Default_components;
        /// <summary>
        /// Creates every child control, sets its look, position and tab order, then adds it to
        /// Controls. BeginInit/EndInit bracket the up-down so its Minimum 1, Maximum 4 and Value 1
        /// are applied as one batch. SuspendLayout/ResumeLayout(false) defer layout until every
        /// control is placed. Each assignment goes through a property setter, which is where the
        /// Click, Validating, Validated and KeyPress handlers are attached. The account box is
        /// limited to 12 upper-case characters. The branch label and list start hidden, and the
        /// constructor reveals them only in multi-branch mode.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.ResetButton = new ScalingButton();
            this.PrintButton = new ScalingButton();
            this.LanguageComboBox = new StyledComboBox();
            this.LanguageLabel = new ScaledLabel();
            this.EndDateBox = new DateTextBox();
            this.EndDateLabel = new ScaledLabel();
            this.StartDateBox = new DateTextBox();
            this.StartDateLabel = new ScaledLabel();
            this.PrinterComboBox = new StyledComboBox();
            this.PrinterLabel = new ScaledLabel();
            this.TestButton = new ScalingButton();
            this.PreviewButton = new ScalingButton();
            this.DisclosureLevelUpDown = new ThemedNumericUpDown();
            this.DisclosureLevelLabel = new ScaledLabel();
            this.ConfirmStatusComboBox = new StyledComboBox();
            this.ConfirmStatusLabel = new ScaledLabel();
            this.FromFiscalDateComboBox = new StyledComboBox();
            this.FromFiscalDateLabel = new ScaledLabel();
            this.SearchAcctCodeButton = new ScalingButton();
            this.AcctCodeTextBox = new OverwriteTextBox();
            this.AcctCodeLabel = new ScaledLabel();
            this.AcctNameTextBox = new OverwriteTextBox();
            this.AcctNameLabel = new ScaledLabel();
            this.BranchListLabel = new ScaledLabel();
            this.BranchListPanel = new BranchCheckListForm();
            this.ForeignComboBox = new StyledComboBox();
            this.ForeignLabel = new ScaledLabel();
            ((ISupportInitialize)DisclosureLevelUpDown).BeginInit();
            SuspendLayout();
            // 
            // ResetButton
            // 
            this.ResetButton.Armed = true;
            this.ResetButton.ScalingEnabled = true;
            this.ResetButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.ResetButton.HeightOffset = 0;
            this.ResetButton.Location = new System.Drawing.Point(11, 591);
            this.ResetButton.Margin = new Padding(2, 28, 2, 2);
            this.ResetButton.Name = StringTable.uL();
            this.ResetButton.LeftOffset = 0;
            this.ResetButton.WidthOffset = 0;
            this.ResetButton.Size = new System.Drawing.Size(110, 24);
            this.ResetButton.TabIndex = 190;
            this.ResetButton.TabStop = false;
            this.ResetButton.Text = StringTable.ul();
            this.ResetButton.ToolTipText = StringTable.GetText4();
            this.ResetButton.UseVisualStyleBackColor = true;
            // 
            // PrintButton
            // 
            this.PrintButton.Armed = true;
            this.PrintButton.ScalingEnabled = true;
            this.PrintButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.PrintButton.HeightOffset = 0;
            this.PrintButton.Location = new System.Drawing.Point(239, 591);
            this.PrintButton.Margin = new Padding(2, 28, 2, 2);
            this.PrintButton.Name = StringTable.uM();
            this.PrintButton.LeftOffset = 0;
            this.PrintButton.WidthOffset = 0;
            this.PrintButton.Size = new System.Drawing.Size(110, 24);
            this.PrintButton.TabIndex = 189;
            this.PrintButton.TabStop = false;
            this.PrintButton.Text = StringTable.um();
            this.PrintButton.ToolTipText = StringTable.GetText4();
            this.PrintButton.UseVisualStyleBackColor = true;
            // 
            // LanguageComboBox
            // 
            this.LanguageComboBox.SetEnabled(true);
            this.LanguageComboBox.BackColor = SystemColors.Window;
            this.LanguageComboBox.SetNormalBackColor(SystemColors.Window);
            this.LanguageComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.LanguageComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            this.LanguageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.LanguageComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.LanguageComboBox.ForeColor = SystemColors.WindowText;
            this.LanguageComboBox.SetNormalForeColor(SystemColors.WindowText);
            this.LanguageComboBox.SetDisabledForeColor(SystemColors.WindowText);
            this.LanguageComboBox.FormattingEnabled = true;
            this.LanguageComboBox.SetOwnerDrawEnabled(false);
            this.LanguageComboBox.ItemHeight = 20;
            this.LanguageComboBox.SetListOffset(0);
            this.LanguageComboBox.Location = new System.Drawing.Point(175, 302);
            this.LanguageComboBox.Margin = new Padding(2);
            this.LanguageComboBox.Name = StringTable.uN();
            this.LanguageComboBox.SetLeftOffset(0);
            this.LanguageComboBox.SetWidthOffset(0);
            this.LanguageComboBox.Size = new System.Drawing.Size(146, 26);
            this.LanguageComboBox.TabIndex = 208;
            this.LanguageComboBox.SetStoredText(StringTable.GetText4());
            // 
            // LanguageLabel
            // 
            this.LanguageLabel.SetAppendTitleSuffix(true);
            this.LanguageLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.LanguageLabel.Location = new System.Drawing.Point(11, 305);
            this.LanguageLabel.Margin = new Padding(2);
            this.LanguageLabel.Name = StringTable.un();
            this.LanguageLabel.SetLeftOffset(0);
            this.LanguageLabel.SetWidthOffset(0);
            this.LanguageLabel.Size = new System.Drawing.Size(160, 22);
            this.LanguageLabel.TabIndex = 207;
            this.LanguageLabel.Text = StringTable.uO();
            this.LanguageLabel.SetHintText(StringTable.GetText4());
            // 
            // EndDateBox
            // 
            this.EndDateBox.UseDateMask = false;
            this.EndDateBox.ControlEnabled = true;
            this.EndDateBox.BackColor = SystemColors.Window;
            this.EndDateBox.EnabledBackColor = SystemColors.Window;
            this.EndDateBox.DisabledBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            this.EndDateBox.FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
            this.EndDateBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.EndDateBox.ForeColor = SystemColors.WindowText;
            this.EndDateBox.EnabledForeColor = SystemColors.WindowText;
            this.EndDateBox.DisabledForeColor = SystemColors.WindowText;
            this.EndDateBox.DateValue = new DateTime(0L);
            this.EndDateBox.SelectOnEnter = false;
            this.EndDateBox.CursorState = 0;
            this.EndDateBox.Location = new System.Drawing.Point(175, 110);
            this.EndDateBox.Margin = new Padding(2);
            this.EndDateBox.MaxLength = 10;
            this.EndDateBox.Name = StringTable.xA();
            this.EndDateBox.CompactDate = StringTable.GetText4();
            this.EndDateBox.LeftInset = 0;
            this.EndDateBox.WidthInset = 0;
            this.EndDateBox.Size = new System.Drawing.Size(100, 22);
            this.EndDateBox.TabIndex = 200;
            this.EndDateBox.Text = StringTable.CachedString260();
            this.EndDateBox.PlaceholderText = StringTable.GetText4();
            this.EndDateBox.WordWrap = false;
            // 
            // EndDateLabel
            // 
            this.EndDateLabel.SetAppendTitleSuffix(true);
            this.EndDateLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.EndDateLabel.Location = new System.Drawing.Point(11, 113);
            this.EndDateLabel.Margin = new Padding(2);
            this.EndDateLabel.Name = StringTable.xa();
            this.EndDateLabel.SetLeftOffset(0);
            this.EndDateLabel.SetWidthOffset(0);
            this.EndDateLabel.Size = new System.Drawing.Size(157, 22);
            this.EndDateLabel.TabIndex = 199;
            this.EndDateLabel.Text = StringTable.xB();
            this.EndDateLabel.SetHintText(StringTable.GetText4());
            // 
            // StartDateBox
            // 
            this.StartDateBox.UseDateMask = false;
            this.StartDateBox.ControlEnabled = true;
            this.StartDateBox.BackColor = SystemColors.Window;
            this.StartDateBox.EnabledBackColor = SystemColors.Window;
            this.StartDateBox.DisabledBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            this.StartDateBox.FillMode = DateTextBox.DatePreset.Custom;
            this.StartDateBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.StartDateBox.ForeColor = SystemColors.WindowText;
            this.StartDateBox.EnabledForeColor = SystemColors.WindowText;
            this.StartDateBox.DisabledForeColor = SystemColors.WindowText;
            this.StartDateBox.DateValue = new DateTime(0L);
            this.StartDateBox.SelectOnEnter = false;
            this.StartDateBox.CursorState = 0;
            this.StartDateBox.Location = new System.Drawing.Point(175, 84);
            this.StartDateBox.Margin = new Padding(2);
            this.StartDateBox.MaxLength = 10;
            this.StartDateBox.Name = StringTable.xb();
            this.StartDateBox.CompactDate = StringTable.GetText4();
            this.StartDateBox.LeftInset = 0;
            this.StartDateBox.WidthInset = 0;
            this.StartDateBox.Size = new System.Drawing.Size(100, 22);
            this.StartDateBox.TabIndex = 198;
            this.StartDateBox.Text = StringTable.CachedString260();
            this.StartDateBox.PlaceholderText = StringTable.GetText4();
            this.StartDateBox.WordWrap = false;
            // 
            // StartDateLabel
            // 
            this.StartDateLabel.SetAppendTitleSuffix(true);
            this.StartDateLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.StartDateLabel.Location = new System.Drawing.Point(11, 87);
            this.StartDateLabel.Margin = new Padding(2);
            this.StartDateLabel.Name = StringTable.xC();
            this.StartDateLabel.SetLeftOffset(0);
            this.StartDateLabel.SetWidthOffset(0);
            this.StartDateLabel.Size = new System.Drawing.Size(157, 22);
            this.StartDateLabel.TabIndex = 197;
            this.StartDateLabel.Text = StringTable.xc();
            this.StartDateLabel.SetHintText(StringTable.GetText4());
            // 
            // PrinterComboBox
            // 
            this.PrinterComboBox.SetEnabled(true);
            this.PrinterComboBox.BackColor = SystemColors.Window;
            this.PrinterComboBox.SetNormalBackColor(SystemColors.Window);
            this.PrinterComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.PrinterComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            this.PrinterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PrinterComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.PrinterComboBox.ForeColor = SystemColors.WindowText;
            this.PrinterComboBox.SetNormalForeColor(SystemColors.WindowText);
            this.PrinterComboBox.SetDisabledForeColor(SystemColors.WindowText);
            this.PrinterComboBox.FormattingEnabled = true;
            this.PrinterComboBox.SetOwnerDrawEnabled(false);
            this.PrinterComboBox.ItemHeight = 20;
            this.PrinterComboBox.SetListOffset(0);
            this.PrinterComboBox.Location = new System.Drawing.Point(175, 332);
            this.PrinterComboBox.Margin = new Padding(2);
            this.PrinterComboBox.Name = StringTable.uu();
            this.PrinterComboBox.SetLeftOffset(0);
            this.PrinterComboBox.SetWidthOffset(0);
            this.PrinterComboBox.Size = new System.Drawing.Size(288, 26);
            this.PrinterComboBox.Sorted = true;
            this.PrinterComboBox.TabIndex = 210;
            this.PrinterComboBox.SetStoredText(StringTable.GetText4());
            // 
            // PrinterLabel
            // 
            this.PrinterLabel.SetAppendTitleSuffix(true);
            this.PrinterLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.PrinterLabel.Location = new System.Drawing.Point(11, 335);
            this.PrinterLabel.Margin = new Padding(2);
            this.PrinterLabel.Name = StringTable.uV();
            this.PrinterLabel.SetLeftOffset(0);
            this.PrinterLabel.SetWidthOffset(0);
            this.PrinterLabel.Size = new System.Drawing.Size(160, 22);
            this.PrinterLabel.TabIndex = 209;
            this.PrinterLabel.Text = StringTable.uv();
            this.PrinterLabel.SetHintText(StringTable.GetText4());
            // 
            // TestButton
            // 
            this.TestButton.Armed = true;
            this.TestButton.ScalingEnabled = true;
            this.TestButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.TestButton.HeightOffset = 0;
            this.TestButton.Location = new System.Drawing.Point(353, 591);
            this.TestButton.Margin = new Padding(2, 28, 2, 2);
            this.TestButton.Name = StringTable.Vb();
            this.TestButton.LeftOffset = 0;
            this.TestButton.WidthOffset = 0;
            this.TestButton.Size = new System.Drawing.Size(110, 24);
            this.TestButton.TabIndex = 217;
            this.TestButton.TabStop = false;
            this.TestButton.Text = StringTable.VC();
            this.TestButton.ToolTipText = StringTable.GetText4();
            this.TestButton.UseVisualStyleBackColor = true;
            // 
            // PreviewButton
            // 
            this.PreviewButton.Armed = true;
            this.PreviewButton.ScalingEnabled = true;
            this.PreviewButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.PreviewButton.HeightOffset = 0;
            this.PreviewButton.Location = new System.Drawing.Point(125, 591);
            this.PreviewButton.Margin = new Padding(2, 28, 2, 2);
            this.PreviewButton.Name = StringTable.uW();
            this.PreviewButton.LeftOffset = 0;
            this.PreviewButton.WidthOffset = 0;
            this.PreviewButton.Size = new System.Drawing.Size(110, 24);
            this.PreviewButton.TabIndex = 218;
            this.PreviewButton.TabStop = false;
            this.PreviewButton.Text = StringTable.uw();
            this.PreviewButton.ToolTipText = StringTable.GetText4();
            this.PreviewButton.UseVisualStyleBackColor = true;
            // 
            // DisclosureLevelUpDown
            // 
            this.DisclosureLevelUpDown.WriteEnabledState(true);
            this.DisclosureLevelUpDown.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.DisclosureLevelUpDown.WriteEnabledBackColor(System.Drawing.Color.FromArgb(255, 255, 255));
            this.DisclosureLevelUpDown.WriteDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.DisclosureLevelUpDown.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.DisclosureLevelUpDown.ForeColor = SystemColors.WindowText;
            this.DisclosureLevelUpDown.WriteEnabledForeColor(SystemColors.WindowText);
            this.DisclosureLevelUpDown.WriteDisabledForeColor(SystemColors.WindowText);
            this.DisclosureLevelUpDown.WriteColorsCustomized(false);
            this.DisclosureLevelUpDown.Location = new System.Drawing.Point(175, 186);
            this.DisclosureLevelUpDown.Margin = new Padding(2);
            this.DisclosureLevelUpDown.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.DisclosureLevelUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.DisclosureLevelUpDown.Name = StringTable.xD();
            this.DisclosureLevelUpDown.ReadOnly = true;
            this.DisclosureLevelUpDown.WriteStoredOffsetX(0);
            this.DisclosureLevelUpDown.WriteStoredOffsetY(0);
            this.DisclosureLevelUpDown.Size = new System.Drawing.Size(60, 22);
            this.DisclosureLevelUpDown.TabIndex = 248;
            this.DisclosureLevelUpDown.TextAlign = HorizontalAlignment.Center;
            this.DisclosureLevelUpDown.WriteTag(StringTable.GetText4());
            this.DisclosureLevelUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // DisclosureLevelLabel
            // 
            this.DisclosureLevelLabel.SetAppendTitleSuffix(true);
            this.DisclosureLevelLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.DisclosureLevelLabel.Location = new System.Drawing.Point(11, 189);
            this.DisclosureLevelLabel.Margin = new Padding(2);
            this.DisclosureLevelLabel.Name = StringTable.xd();
            this.DisclosureLevelLabel.SetLeftOffset(0);
            this.DisclosureLevelLabel.SetWidthOffset(0);
            this.DisclosureLevelLabel.Size = new System.Drawing.Size(157, 22);
            this.DisclosureLevelLabel.TabIndex = 247;
            this.DisclosureLevelLabel.Text = StringTable.xE();
            this.DisclosureLevelLabel.SetHintText(StringTable.GetText4());
            // 
            // ConfirmStatusComboBox
            // 
            this.ConfirmStatusComboBox.SetEnabled(true);
            this.ConfirmStatusComboBox.BackColor = SystemColors.Window;
            this.ConfirmStatusComboBox.SetNormalBackColor(SystemColors.Window);
            this.ConfirmStatusComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.ConfirmStatusComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            this.ConfirmStatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ConfirmStatusComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.ConfirmStatusComboBox.ForeColor = SystemColors.WindowText;
            this.ConfirmStatusComboBox.SetNormalForeColor(SystemColors.WindowText);
            this.ConfirmStatusComboBox.SetDisabledForeColor(SystemColors.WindowText);
            this.ConfirmStatusComboBox.FormattingEnabled = true;
            this.ConfirmStatusComboBox.SetOwnerDrawEnabled(false);
            this.ConfirmStatusComboBox.ItemHeight = 20;
            this.ConfirmStatusComboBox.SetListOffset(0);
            this.ConfirmStatusComboBox.Location = new System.Drawing.Point(175, 262);
            this.ConfirmStatusComboBox.Margin = new Padding(2);
            this.ConfirmStatusComboBox.Name = StringTable.xe();
            this.ConfirmStatusComboBox.SetLeftOffset(0);
            this.ConfirmStatusComboBox.SetWidthOffset(0);
            this.ConfirmStatusComboBox.Size = new System.Drawing.Size(146, 26);
            this.ConfirmStatusComboBox.TabIndex = 250;
            this.ConfirmStatusComboBox.SetStoredText(StringTable.GetText4());
            // 
            // ConfirmStatusLabel
            // 
            this.ConfirmStatusLabel.SetAppendTitleSuffix(true);
            this.ConfirmStatusLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.ConfirmStatusLabel.Location = new System.Drawing.Point(11, 265);
            this.ConfirmStatusLabel.Margin = new Padding(2);
            this.ConfirmStatusLabel.Name = StringTable.xF();
            this.ConfirmStatusLabel.SetLeftOffset(0);
            this.ConfirmStatusLabel.SetWidthOffset(0);
            this.ConfirmStatusLabel.Size = new System.Drawing.Size(160, 22);
            this.ConfirmStatusLabel.TabIndex = 249;
            this.ConfirmStatusLabel.Text = StringTable.xf();
            this.ConfirmStatusLabel.SetHintText(StringTable.GetText4());
            // 
            // FromFiscalDateComboBox
            // 
            this.FromFiscalDateComboBox.SetEnabled(true);
            this.FromFiscalDateComboBox.BackColor = SystemColors.Window;
            this.FromFiscalDateComboBox.SetNormalBackColor(SystemColors.Window);
            this.FromFiscalDateComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.FromFiscalDateComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            this.FromFiscalDateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FromFiscalDateComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.FromFiscalDateComboBox.ForeColor = SystemColors.WindowText;
            this.FromFiscalDateComboBox.SetNormalForeColor(SystemColors.WindowText);
            this.FromFiscalDateComboBox.SetDisabledForeColor(SystemColors.WindowText);
            this.FromFiscalDateComboBox.FormattingEnabled = true;
            this.FromFiscalDateComboBox.SetOwnerDrawEnabled(false);
            this.FromFiscalDateComboBox.ItemHeight = 20;
            this.FromFiscalDateComboBox.SetListOffset(0);
            this.FromFiscalDateComboBox.Location = new System.Drawing.Point(175, 146);
            this.FromFiscalDateComboBox.Margin = new Padding(2);
            this.FromFiscalDateComboBox.Name = StringTable.xG();
            this.FromFiscalDateComboBox.SetLeftOffset(0);
            this.FromFiscalDateComboBox.SetWidthOffset(0);
            this.FromFiscalDateComboBox.Size = new System.Drawing.Size(146, 26);
            this.FromFiscalDateComboBox.TabIndex = 252;
            this.FromFiscalDateComboBox.SetStoredText(StringTable.GetText4());
            // 
            // FromFiscalDateLabel
            // 
            this.FromFiscalDateLabel.SetAppendTitleSuffix(true);
            this.FromFiscalDateLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.FromFiscalDateLabel.Location = new System.Drawing.Point(11, 149);
            this.FromFiscalDateLabel.Margin = new Padding(2);
            this.FromFiscalDateLabel.Name = StringTable.xg();
            this.FromFiscalDateLabel.SetLeftOffset(0);
            this.FromFiscalDateLabel.SetWidthOffset(0);
            this.FromFiscalDateLabel.Size = new System.Drawing.Size(160, 22);
            this.FromFiscalDateLabel.TabIndex = 251;
            this.FromFiscalDateLabel.Text = StringTable.xH();
            this.FromFiscalDateLabel.SetHintText(StringTable.GetText4());
            // 
            // SearchAcctCodeButton
            // 
            this.SearchAcctCodeButton.Armed = true;
            this.SearchAcctCodeButton.ScalingEnabled = true;
            this.SearchAcctCodeButton.BackColor = Color.Transparent;
            this.SearchAcctCodeButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.SearchAcctCodeButton.Image = (System.Drawing.Image)AppResources.GetBitmap81();
            this.SearchAcctCodeButton.HeightOffset = 0;
            this.SearchAcctCodeButton.Location = new System.Drawing.Point(299, 22);
            this.SearchAcctCodeButton.Margin = new Padding(2);
            this.SearchAcctCodeButton.Name = StringTable.tb();
            this.SearchAcctCodeButton.LeftOffset = 0;
            this.SearchAcctCodeButton.WidthOffset = 0;
            this.SearchAcctCodeButton.Size = new System.Drawing.Size(22, 22);
            this.SearchAcctCodeButton.TabIndex = 255;
            this.SearchAcctCodeButton.TabStop = false;
            this.SearchAcctCodeButton.ToolTipText = StringTable.GetText4();
            this.SearchAcctCodeButton.UseVisualStyleBackColor = true;
            // 
            // AcctCodeTextBox
            // 
            this.AcctCodeTextBox.SetEditable(true);
            this.AcctCodeTextBox.BackColor = SystemColors.Window;
            this.AcctCodeTextBox.SetDefaultBackColor(SystemColors.Window);
            this.AcctCodeTextBox.SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.AcctCodeTextBox.CharacterCasing = CharacterCasing.Upper;
            this.AcctCodeTextBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.AcctCodeTextBox.ForeColor = SystemColors.WindowText;
            this.AcctCodeTextBox.SetDefaultForeColor(SystemColors.WindowText);
            this.AcctCodeTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            this.AcctCodeTextBox.SetChangedSinceEnter(false);
            this.AcctCodeTextBox.SetCursorPosition(0);
            this.AcctCodeTextBox.Location = new System.Drawing.Point(175, 22);
            this.AcctCodeTextBox.Margin = new Padding(2);
            this.AcctCodeTextBox.MaxLength = 12;
            this.AcctCodeTextBox.Name = StringTable.Tn();
            this.AcctCodeTextBox.SetLastSelectionStart(0);
            this.AcctCodeTextBox.SetLastSelectionLength(0);
            this.AcctCodeTextBox.Size = new System.Drawing.Size(120, 22);
            this.AcctCodeTextBox.TabIndex = 254;
            this.AcctCodeTextBox.SetStoredTag(StringTable.GetText4());
            this.AcctCodeTextBox.WordWrap = false;
            // 
            // AcctCodeLabel
            // 
            this.AcctCodeLabel.SetAppendTitleSuffix(true);
            this.AcctCodeLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.AcctCodeLabel.Location = new System.Drawing.Point(11, 25);
            this.AcctCodeLabel.Margin = new Padding(2);
            this.AcctCodeLabel.Name = StringTable.TO();
            this.AcctCodeLabel.SetLeftOffset(0);
            this.AcctCodeLabel.SetWidthOffset(0);
            this.AcctCodeLabel.Size = new System.Drawing.Size(160, 22);
            this.AcctCodeLabel.TabIndex = 253;
            this.AcctCodeLabel.Text = StringTable.To();
            this.AcctCodeLabel.SetHintText(StringTable.GetText4());
            // 
            // AcctNameTextBox
            // 
            this.AcctNameTextBox.SetEditable(false);
            this.AcctNameTextBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            this.AcctNameTextBox.SetDefaultBackColor(SystemColors.Window);
            this.AcctNameTextBox.SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.AcctNameTextBox.CharacterCasing = CharacterCasing.Upper;
            this.AcctNameTextBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.AcctNameTextBox.ForeColor = SystemColors.WindowText;
            this.AcctNameTextBox.SetDefaultForeColor(SystemColors.WindowText);
            this.AcctNameTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            this.AcctNameTextBox.SetChangedSinceEnter(false);
            this.AcctNameTextBox.SetCursorPosition(0);
            this.AcctNameTextBox.Location = new System.Drawing.Point(175, 48);
            this.AcctNameTextBox.Margin = new Padding(2);
            this.AcctNameTextBox.MaxLength = 0;
            this.AcctNameTextBox.Name = StringTable.TM();
            this.AcctNameTextBox.SetLastSelectionStart(0);
            this.AcctNameTextBox.SetLastSelectionLength(100);
            this.AcctNameTextBox.Size = new System.Drawing.Size(440, 22);
            this.AcctNameTextBox.TabIndex = 262;
            this.AcctNameTextBox.SetStoredTag(StringTable.GetText4());
            this.AcctNameTextBox.WordWrap = false;
            // 
            // AcctNameLabel
            // 
            this.AcctNameLabel.SetAppendTitleSuffix(true);
            this.AcctNameLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.AcctNameLabel.Location = new System.Drawing.Point(11, 51);
            this.AcctNameLabel.Margin = new Padding(2);
            this.AcctNameLabel.Name = StringTable.Tm();
            this.AcctNameLabel.SetLeftOffset(0);
            this.AcctNameLabel.SetWidthOffset(0);
            this.AcctNameLabel.Size = new System.Drawing.Size(160, 22);
            this.AcctNameLabel.TabIndex = 261;
            this.AcctNameLabel.Text = StringTable.TN();
            this.AcctNameLabel.SetHintText(StringTable.GetText4());
            // 
            // BranchListLabel
            // 
            this.BranchListLabel.SetAppendTitleSuffix(true);
            this.BranchListLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.BranchListLabel.Location = new System.Drawing.Point(675, 25);
            this.BranchListLabel.Margin = new Padding(2);
            this.BranchListLabel.Name = StringTable.Va();
            this.BranchListLabel.SetLeftOffset(100);
            this.BranchListLabel.SetWidthOffset(0);
            this.BranchListLabel.Size = new System.Drawing.Size(220, 22);
            this.BranchListLabel.TabIndex = 266;
            this.BranchListLabel.Text = StringTable.VB();
            this.BranchListLabel.SetHintText(StringTable.GetText4());
            this.BranchListLabel.Visible = false;
            // 
            // BranchListPanel
            // 
            ((ThemedPanel)this.BranchListPanel).WriteEnabledState(true);
            this.BranchListPanel.AutoScroll = true;
            this.BranchListPanel.BackColor = SystemColors.Window;
            ((ThemedPanel)this.BranchListPanel).WriteEnabledBackColor(SystemColors.Window);
            this.BranchListPanel.WriteDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.BranchListPanel.BorderStyle = BorderStyle.Fixed3D;
            this.BranchListPanel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            ((ThemedPanel)this.BranchListPanel).WriteStoredMarginX(0);
            this.BranchListPanel.Location = new System.Drawing.Point(675, 51);
            this.BranchListPanel.Margin = new Padding(2);
            this.BranchListPanel.Name = StringTable.VA();
            this.BranchListPanel.WriteStoredMarginY(100);
            this.BranchListPanel.WriteStoredMarginZ(100);
            this.BranchListPanel.Size = new System.Drawing.Size(535, 535);
            this.BranchListPanel.TabIndex = 265;
            this.BranchListPanel.Visible = false;
            // 
            // ForeignComboBox
            // 
            this.ForeignComboBox.SetEnabled(true);
            this.ForeignComboBox.BackColor = SystemColors.Window;
            this.ForeignComboBox.SetNormalBackColor(SystemColors.Window);
            this.ForeignComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.ForeignComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            this.ForeignComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ForeignComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.ForeignComboBox.ForeColor = SystemColors.WindowText;
            this.ForeignComboBox.SetNormalForeColor(SystemColors.WindowText);
            this.ForeignComboBox.SetDisabledForeColor(SystemColors.WindowText);
            this.ForeignComboBox.FormattingEnabled = true;
            this.ForeignComboBox.SetOwnerDrawEnabled(false);
            this.ForeignComboBox.ItemHeight = 20;
            this.ForeignComboBox.SetListOffset(0);
            this.ForeignComboBox.Location = new System.Drawing.Point(175, 222);
            this.ForeignComboBox.Margin = new Padding(2);
            this.ForeignComboBox.Name = StringTable.aVj();
            this.ForeignComboBox.SetLeftOffset(0);
            this.ForeignComboBox.SetWidthOffset(0);
            this.ForeignComboBox.Size = new System.Drawing.Size(146, 26);
            this.ForeignComboBox.TabIndex = 268;
            this.ForeignComboBox.SetStoredText(StringTable.GetText4());
            // 
            // ForeignLabel
            // 
            this.ForeignLabel.SetAppendTitleSuffix(true);
            this.ForeignLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.ForeignLabel.Location = new System.Drawing.Point(11, 225);
            this.ForeignLabel.Margin = new Padding(2);
            this.ForeignLabel.Name = StringTable.aVK();
            this.ForeignLabel.SetLeftOffset(0);
            this.ForeignLabel.SetWidthOffset(0);
            this.ForeignLabel.Size = new System.Drawing.Size(160, 22);
            this.ForeignLabel.TabIndex = 267;
            this.ForeignLabel.Text = StringTable.aVk();
            this.ForeignLabel.SetHintText(StringTable.GetText4());
            // 
            // LedgerReportForm2
            // 
            this.Controls.Add(this.ForeignComboBox);
            this.Controls.Add(this.ForeignLabel);
            this.Controls.Add(this.BranchListPanel);
            this.Controls.Add(this.BranchListLabel);
            this.Controls.Add(this.AcctNameTextBox);
            this.Controls.Add(this.AcctNameLabel);
            this.Controls.Add(this.SearchAcctCodeButton);
            this.Controls.Add(this.AcctCodeTextBox);
            this.Controls.Add(this.AcctCodeLabel);
            this.Controls.Add(this.FromFiscalDateComboBox);
            this.Controls.Add(this.FromFiscalDateLabel);
            this.Controls.Add(this.ConfirmStatusComboBox);
            this.Controls.Add(this.ConfirmStatusLabel);
            this.Controls.Add(this.DisclosureLevelUpDown);
            this.Controls.Add(this.DisclosureLevelLabel);
            this.Controls.Add(this.PreviewButton);
            this.Controls.Add(this.TestButton);
            this.Controls.Add(this.PrinterComboBox);
            this.Controls.Add(this.PrinterLabel);
            this.Controls.Add(this.LanguageComboBox);
            this.Controls.Add(this.LanguageLabel);
            this.Controls.Add(this.EndDateBox);
            this.Controls.Add(this.EndDateLabel);
            this.Controls.Add(this.StartDateBox);
            this.Controls.Add(this.StartDateLabel);
            this.Controls.Add(this.ResetButton);
            this.Controls.Add(this.PrintButton);
            this.Name = StringTable.aVL();
            this.Padding = new Padding(9);
            this.WriteStoredOffsetY(200);
            this.Size = new System.Drawing.Size(1232, 626);
            ((ISupportInitialize)DisclosureLevelUpDown).EndInit();
            ResumeLayout(false);

        }
        /// <summary>
        /// The event-bearing control properties share one pattern. The setter detaches the handler
        /// from the old control before attaching it to the new one, so replacing a control never
        /// leaves a handler firing on the discarded instance, and assigning null just disconnects.
        /// MethodImplOptions.Synchronized locks this instance for the length of each set.
        /// </summary>
        internal virtual ScalingButton ResetButton
        {
            get
            {
                return _resetButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A delegate built again from the same method on the same instance compares equal
                // to the one added earlier, which is why the -= below removes the earlier
                // subscription.
                EventHandler handler = Button_Reset_Click;
                // The null checks allow both the first assignment, where the old value is null,
                // and clearing the property, where the new value is null.
                if (_resetButton != null)
                {
                    _resetButton.Click -= handler;
                }

                _resetButton = value;
                if (_resetButton != null)
                {
                    _resetButton.Click += handler;
                }
            }
        }

        /// <summary>
        /// Backing field. Write it only through the property; a direct write would skip the Click
        /// wiring.
        /// </summary>
        private ScalingButton _resetButton;
        /// <summary>
        /// Click runs Button_Print_Click, which starts a run with TaskKind.Idle. The exporters
        /// treat that value as the print path, and ExecuteReport passes the chosen printer to the
        /// dialog only for it.
        /// </summary>
        internal virtual ScalingButton PrintButton
        {
            get
            {
                return _printButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button_Print_Click;
                if (_printButton != null)
                {
                    _printButton.Click -= handler;
                }

                _printButton = value;
                if (_printButton != null)
                {
                    _printButton.Click += handler;
                }
            }
        }

        private ScalingButton _printButton;
        /// <summary>
        /// Load fills it through AppHelpers.FillChoicesWithOption. BuildSettings turns its
        /// SelectedIndex into LanguageCode with GetModeLabelFor, and that code then picks the
        /// template and the translation language of the sheet.
        /// </summary>
        internal virtual StyledComboBox LanguageComboBox
        {
            get
            {
                return _languageComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _languageComboBox = value;
            }
        }

        private StyledComboBox _languageComboBox;
        internal virtual ScaledLabel LanguageLabel
        {
            get
            {
                return _languageLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _languageLabel = value;
            }
        }

        private ScaledLabel _languageLabel;
        /// <summary>
        /// Validating runs DateBox_EndDate_Validating, which cancels, keeping focus here, when the
        /// end date sorts before the start date. Its IsoDate becomes EndDate in the settings and
        /// the upper date bound of every query filter.
        /// </summary>
        internal virtual DateTextBox EndDateBox
        {
            get
            {
                return _endDateBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // CancelEventHandler, not EventHandler, because a Validating handler can set
                // Cancel and hold focus in the box.
                CancelEventHandler handler = DateBox_EndDate_Validating;
                if (_endDateBox != null)
                {
                    _endDateBox.Validating -= handler;
                }

                _endDateBox = value;
                if (_endDateBox != null)
                {
                    _endDateBox.Validating += handler;
                }
            }
        }

        private DateTextBox _endDateBox;
        internal virtual ScaledLabel EndDateLabel
        {
            get
            {
                return _endDateLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _endDateLabel = value;
            }
        }

        private ScaledLabel _endDateLabel;
        /// <summary>
        /// Wired to Validated rather than Validating. The start date is never rejected; after it is
        /// accepted, DateBox_From_Validated adjusts the end box when the two are out of order.
        /// </summary>
        internal virtual DateTextBox StartDateBox
        {
            get
            {
                return _startDateBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = DateBox_From_Validated;
                if (_startDateBox != null)
                {
                    _startDateBox.Validated -= handler;
                }

                _startDateBox = value;
                if (_startDateBox != null)
                {
                    _startDateBox.Validated += handler;
                }
            }
        }

        private DateTextBox _startDateBox;
        internal virtual ScaledLabel StartDateLabel
        {
            get
            {
                return _startDateLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _startDateLabel = value;
            }
        }

        private ScaledLabel _startDateLabel;
        /// <summary>
        /// Filled by AppHelpers.LoadPrinterList in Load and reset by SelectDefaultPrinter in
        /// ResetForm. The designer sets Sorted, so items show in alphabetical order, not load
        /// order. Its Text goes to the progress dialog when printing and into PrinterName.
        /// </summary>
        internal virtual StyledComboBox PrinterComboBox
        {
            get
            {
                return _printerComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _printerComboBox = value;
            }
        }

        private StyledComboBox _printerComboBox;
        internal virtual ScaledLabel PrinterLabel
        {
            get
            {
                return _printerLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _printerLabel = value;
            }
        }

        private ScaledLabel _printerLabel;
        /// <summary>
        /// Click runs Button_Test_Click, which exports directly on the UI thread with no progress
        /// dialog. Load hides this button unless DataStore.DebuggerAttached is true.
        /// </summary>
        internal virtual ScalingButton TestButton
        {
            get
            {
                return _testButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button_Test_Click;
                if (_testButton != null)
                {
                    _testButton.Click -= handler;
                }

                _testButton = value;
                if (_testButton != null)
                {
                    _testButton.Click += handler;
                }
            }
        }

        private ScalingButton _testButton;
        /// <summary>
        /// Click runs Button_Preview_Click, which starts a run with TaskKind.None. The exporters
        /// treat that value as the view path: they save the file and open it through the shell.
        /// </summary>
        internal virtual ScalingButton PreviewButton
        {
            get
            {
                return _previewButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button_Preview_Click;
                if (_previewButton != null)
                {
                    _previewButton.Click -= handler;
                }

                _previewButton = value;
                if (_previewButton != null)
                {
                    _previewButton.Click += handler;
                }
            }
        }

        private ScalingButton _previewButton;
        /// <summary>
        /// The designer bounds it to 1..4 with Value 1 and ReadOnly. ReadOnly blocks typing in a
        /// NumericUpDown, but the arrows still step the value. BuildSettings copies Value into
        /// DisclosureLevel, which the Prepare methods add to the account level. For example, level
        /// 1 with disclosure 2 selects case 3 in their switches.
        /// </summary>
        internal virtual ThemedNumericUpDown DisclosureLevelUpDown
        {
            get
            {
                return _disclosureLevelUpDown;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _disclosureLevelUpDown = value;
            }
        }

        private ThemedNumericUpDown _disclosureLevelUpDown;
        internal virtual ScaledLabel DisclosureLevelLabel
        {
            get
            {
                return _disclosureLevelLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _disclosureLevelLabel = value;
            }
        }

        private ScaledLabel _disclosureLevelLabel;
        /// <summary>
        /// Filled by AppHelpers.PopulateSortOptions. BuildSettings maps its indexes 0, 1 and 2 to
        /// three status codes, and the Prepare methods add an extra filter for two of them.
        /// </summary>
        internal virtual StyledComboBox ConfirmStatusComboBox
        {
            get
            {
                return _confirmStatusComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _confirmStatusComboBox = value;
            }
        }

        private StyledComboBox _confirmStatusComboBox;
        internal virtual ScaledLabel ConfirmStatusLabel
        {
            get
            {
                return _confirmStatusLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _confirmStatusLabel = value;
            }
        }

        private ScaledLabel _confirmStatusLabel;
        /// <summary>
        /// Load puts a translated item at index 0, adds one more item only when fiscal rows exist,
        /// then adds one formatted date per fiscal row. At index 0, BuildSettings derives
        /// FiscalDate from the start date; any other index takes the date from the shown item's
        /// text.
        /// </summary>
        internal virtual StyledComboBox FromFiscalDateComboBox
        {
            get
            {
                return _fromFiscalDateComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _fromFiscalDateComboBox = value;
            }
        }

        private StyledComboBox _fromFiscalDateComboBox;
        internal virtual ScaledLabel FromFiscalDateLabel
        {
            get
            {
                return _fromFiscalDateLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _fromFiscalDateLabel = value;
            }
        }

        private ScaledLabel _fromFiscalDateLabel;
        /// <summary>
        /// Click runs Button_Search_Click, which opens the account lookup and copies the chosen
        /// account into AcctCodeTextBox.
        /// </summary>
        internal virtual ScalingButton SearchAcctCodeButton
        {
            get
            {
                return _searchAcctCodeButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button_Search_Click;
                if (_searchAcctCodeButton != null)
                {
                    _searchAcctCodeButton.Click -= handler;
                }

                _searchAcctCodeButton = value;
                if (_searchAcctCodeButton != null)
                {
                    _searchAcctCodeButton.Click += handler;
                }
            }
        }

        private ScalingButton _searchAcctCodeButton;
        /// <summary>
        /// KeyPress and Validating are both wired here, so the setter swaps both handlers together.
        /// An empty value blocks every run, and a non-empty value is accepted only when
        /// TextBox_AcctCode_Validating finds a matching record.
        /// </summary>
        internal virtual OverwriteTextBox AcctCodeTextBox
        {
            get
            {
                return _acctCodeTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Both handler delegates are built before either subscription changes, so the old
                // control loses exactly the pair the new one gains.
                KeyPressEventHandler keyPressHandler = TextBox_Key;
                CancelEventHandler validatingHandler = TextBox_AcctCode_Validating;
                if (_acctCodeTextBox != null)
                {
                    _acctCodeTextBox.KeyPress -= keyPressHandler;
                    _acctCodeTextBox.Validating -= validatingHandler;
                }

                _acctCodeTextBox = value;
                if (_acctCodeTextBox != null)
                {
                    _acctCodeTextBox.KeyPress += keyPressHandler;
                    _acctCodeTextBox.Validating += validatingHandler;
                }
            }
        }

        private OverwriteTextBox _acctCodeTextBox;
        internal virtual ScaledLabel AcctCodeLabel
        {
            get
            {
                return _acctCodeLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _acctCodeLabel = value;
            }
        }

        private ScaledLabel _acctCodeLabel;
        /// <summary>
        /// Not editable and painted in the read-only color. Only TextBox_AcctCode_Validating and
        /// ResetForm write it, and MaxLength 0 lifts the TextBox length limit for long names.
        /// </summary>
        internal virtual OverwriteTextBox AcctNameTextBox
        {
            get
            {
                return _acctNameTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _acctNameTextBox = value;
            }
        }

        private OverwriteTextBox _acctNameTextBox;
        internal virtual ScaledLabel AcctNameLabel
        {
            get
            {
                return _acctNameLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _acctNameLabel = value;
            }
        }

        private ScaledLabel _acctNameLabel;
        /// <summary>
        /// Hidden by the designer; the constructor shows it, together with the branch list, only in
        /// multi-branch mode.
        /// </summary>
        internal virtual ScaledLabel BranchListLabel
        {
            get
            {
                return _branchListLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _branchListLabel = value;
            }
        }

        private ScaledLabel _branchListLabel;
        /// <summary>
        /// Check list of branches, filled in Load only in multi-branch mode. Its checked entries
        /// feed CountChecked in the run checks, BuildQuery in the query filters, GetSelectionText
        /// in the sheet header, and LedgerBuilder.Footer in both Prepare methods.
        /// </summary>
        internal virtual BranchCheckListForm BranchListPanel
        {
            get
            {
                return _branchListPanel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _branchListPanel = value;
            }
        }

        private BranchCheckListForm _branchListPanel;
        /// <summary>
        /// Load adds exactly two translated items. Index 0 sets IncludeDetail true and index 1 sets
        /// it false. That choice decides whether the grouping gains a second key and whether the
        /// exporters write a detail row under each kept row.
        /// </summary>
        internal virtual StyledComboBox ForeignComboBox
        {
            get
            {
                return _foreignComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _foreignComboBox = value;
            }
        }

        private StyledComboBox _foreignComboBox;
        internal virtual ScaledLabel ForeignLabel
        {
            get
            {
                return _foreignLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _foreignLabel = value;
            }
        }

        private ScaledLabel _foreignLabel;


        /// <summary>
        /// Set once in the constructor. It switches the branch controls, the branch query and
        /// checklist in Load, the branch footer and filter in both Prepare methods, the branch
        /// header text in the exporters, and the checked-branch rule before a run.
        /// </summary>
        private bool _multiBranch;
        /// <summary>
        /// Host page of this control. Its Title captions the progress dialog and goes to
        /// SaveRecordWithDialog, and ClearMyParameter sets three of its flags.
        /// </summary>
        private CustomTabPage _tabPage;
        private ProgressDialog _progressDialog;
        /// <summary>
        /// Created again by each Prepare call and left for the calling exporter. The exporter uses
        /// its ClassifyAccount on each written row and must call its SaveReport on every return
        /// path after Prepare.
        /// </summary>
        private LedgerBuilder _ledger;
        /// <summary>
        /// Result cursor of the last Prepare call, made to use an index on the CachedString849
        /// field. Exporters walk it from MoveFirst until IsEof and use Position and Count for
        /// progress.
        /// </summary>
        private RowCursor _rows;
        /// <summary>
        /// Formatted date derived from the current date in Load; the start date box preset is one
        /// day after it.
        /// </summary>
        private string _fiscalStart;
        /// <summary>
        /// Level of the last validated account, read from its MM field. It is 0 when the code is
        /// empty and after ResetForm. BuildSettings copies it into SelectedBranch, which chooses
        /// fields in every query switch.
        /// </summary>
        private int _acctLevel;

        /// <summary>
        /// Stores the host page and mode, registers this control as the page's Session and, in
        /// multi-branch mode, reveals the branch controls. Lists and queries wait for the Load
        /// event.
        /// </summary>
        public LedgerReportForm2(CustomTabPage tabPage, bool multiBranch)
        {
            // The load handler does all data-dependent setup, so the constructor only wires it and
            // stores its arguments.
            Load += R_EVDraft_JE_v04_XLS_Load;

            _tabPage = null;

            //This call is required by the Windows Form Designer.
            InitializeComponent();

            _tabPage = tabPage;

            _multiBranch = multiBranch;

            // tabPage is dereferenced without a check, so a null page makes the constructor throw
            // NullReferenceException.
            _tabPage.Session = this;

            // In single-branch mode the branch controls keep the hidden state the designer gave
            // them.
            if (_multiBranch)
            {

                this.BranchListLabel.Visible = true;
                this.BranchListPanel.Visible = true;
            }
        }


        /// <summary>
        /// Print path: TaskKind.Idle makes ExecuteReport pass the chosen printer to the dialog and
        /// makes the exporters print, then delete, the generated file.
        /// </summary>
        private void Button_Print_Click(object sender, EventArgs e)
        {
            ExecuteReport(ProgressDialog.TaskKind.Idle);
        }

        /// <summary>
        /// Preview path: TaskKind.None makes the exporters save the generated file and open it
        /// through the shell.
        /// </summary>
        private void Button_Preview_Click(object sender, EventArgs e)
        {
            ExecuteReport(ProgressDialog.TaskKind.None);
        }

        /// <summary>
        /// Checks the form, then runs ExportSummaryToExcelPackage inside a modal ProgressDialog and
        /// resets the inputs afterwards. Settings are built before the checks, so a failed check
        /// just discards them and leaves every input as the user entered it for correction.
        /// </summary>
        private void ExecuteReport(ProgressDialog.TaskKind taskKind)
        {

            ReportSettings MyParameter = BuildSettings();


            // An empty account code stops the run with a translated error. Whether a non-empty
            // code exists is decided earlier, in TextBox_AcctCode_Validating.
            if (AcctCodeTextBox.Text.Length == 0)
            {

                // Title and message come from Translator, keyed by this control's object path plus
                // the VD suffix, with AppConfig.LastFileName as the third argument. The exporters
                // pass the report's LanguageCode in that position instead. The same pattern builds
                // every message box in this class.
                string invalidValueTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.OM(), AppConfig.LastFileName);
                string invalidValue = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.xI(), AppConfig.LastFileName);
                MessageBox.Show(invalidValue, invalidValueTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else if (_multiBranch == true && BranchListPanel.CountChecked() == 0)
            {
                // In multi-branch mode at least one branch must be checked, because both Prepare
                // methods append the list's BuildQuery text to their filter.
                string invalidValueTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.OM(), AppConfig.LastFileName);
                string invalidValue = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.Vd(), AppConfig.LastFileName);
                MessageBox.Show(invalidValue, invalidValueTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {

                // ReportAction is set only once the checks pass; the exporters branch on it to
                // view or print.
                MyParameter.ReportAction = taskKind;

                // The dialog receives the settings object, and the exporter casts its first
                // parameter back to ReportSettings.
                var progress = new ProgressDialog(_tabPage.Title, taskKind, MyParameter);

                // The summary exporter is the work given to the dialog. Its (object,
                // ProgressDialog, BackgroundWorker) signature returning bool matches
                // WorkerPredicate.
                progress.SetPredicate(new ProgressDialog.WorkerPredicate(this.ExportSummaryToExcelPackage));
                // Only printing needs a printer, so preview leaves the dialog's printer unset.
                if (taskKind == ProgressDialog.TaskKind.Idle)
                {
                    progress.SetPrinterName(((System.Windows.Forms.ComboBox)this.PrinterComboBox).Text);
                }

                // ShowDialog is modal, so ResetForm runs only after the dialog has closed.
                progress.ShowDialog();

                ResetForm();
            }
        }




        /// <summary>
        /// Clears the inputs. In multi-branch mode it also unchecks every branch, which ResetForm
        /// alone does not do, so a finished run keeps the branch choice while Reset clears it.
        /// </summary>
        private void Button_Reset_Click(object sender, EventArgs e)
        {
            if (_multiBranch == true)
            {
                BranchListPanel.UncheckAll();
            }
            ResetForm();
        }

        /// <summary>
        /// Rejects an end date that sorts before the start date. Equal values pass.
        /// </summary>
        private void DateBox_EndDate_Validating(object sender, CancelEventArgs e)
        {
            bool LocalVar_DateBox_From_Value_is_After_DateBox_To_Value;

            // The IsoDate strings are compared with a binary text comparison, so the order tested
            // is the character order of the two strings.
            LocalVar_DateBox_From_Value_is_After_DateBox_To_Value = Operators.CompareString(EndDateBox.IsoDate, StartDateBox.IsoDate, false) < 0;
            if (LocalVar_DateBox_From_Value_is_After_DateBox_To_Value)
            {

                var DialogBoxTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xJ(), StringTable.OM(), AppConfig.LastFileName);
                var DialogBoxMsg = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xJ(), StringTable.xj(), AppConfig.LastFileName);
                MessageBox.Show(DialogBoxMsg, DialogBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                // Setting Cancel in Validating keeps focus in the end date box until the user
                // enters a value that passes or the start date changes.
                e.Cancel = true;

            }

        }

        /// <summary>
        /// Runs after the start date has been accepted. If its IsoDate now sorts after the end
        /// box's IsoDate, the end box's CompactDate is set from the start box's IsoDate.
        /// </summary>
        private void DateBox_From_Validated(object sender, EventArgs e)
        {

            bool LocalVar_DateBox_To_Value_is_After_DateBox_From_Value;
            LocalVar_DateBox_To_Value_is_After_DateBox_From_Value = Operators.CompareString(StartDateBox.IsoDate, EndDateBox.IsoDate, false) > 0;

            if (LocalVar_DateBox_To_Value_is_After_DateBox_From_Value)
            {
                EndDateBox.CompactDate = StartDateBox.IsoDate;
            }

        }

        /// <summary>
        /// Performs the setup in order. A SaveRecordWithDialog gate can close the page, then come
        /// the page flags, the debug-only Test button, the start date preset, one combined query
        /// for fiscal dates and branches, the list and checklist fills, and finally ResetForm.
        /// ResetForm has to come last because it selects index 0 in lists filled here.
        /// </summary>
        private void R_EVDraft_JE_v04_XLS_Load(object sender, EventArgs e)
        {
            SchemaNode fiscalNode = new SchemaNode();

            SchemaNode branchNode = new SchemaNode();

            SchemaNode[] nodes = new SchemaNode[2];

            RowCursor branchRows = null;


            // Both modes make the same gate call, differing only in its third argument; a false
            // result aborts loading.
            if (_multiBranch)
            {
                if (AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.aVl(), StringTable.st(), _tabPage.Title, true, true) == false)
                {
                    // On a false result the menus are reset and the page currently selected in the
                    // company desktop's tab control is removed. The handler then returns before
                    // any query runs.
                    base.ResetMenus();
                    MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                    return;
                }
            }
            else if (AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.aVM(), StringTable.st(), _tabPage.Title, true, true) == false)
            {
                base.ResetMenus();
                MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                return;
            }

            // Turns on the three page flags that OnSettingsApplied maps to Reset, Preview and
            // Print.
            ClearMyParameter();


            // The Test button, which exports with no progress dialog, stays visible only while a
            // debugger is attached.
            if (!DataStore.DebuggerAttached)
            {
                TestButton.Visible = false;
            }


            // _fiscalStart is what GetFormattedDate derives from today's compact date. The preset
            // is one day after it: ParseDate, AddDays(1), then back to compact form.
            _fiscalStart = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
            StartDateBox.PresetText = DateHelper.FormatCompactDate(DateHelper.ParseDate(_fiscalStart).AddDays(1.0));

            // Schema node for the fiscal date list. Source and token come from StartupChecks, and
            // Name and Mapping use the same QualifiedColumn result. Mapping adds a separator and
            // the store's descending keyword, so the rows arrive in descending order of that
            // column.
            fiscalNode.Reset();
            fiscalNode.Title = StartupChecks.DataSource;
            fiscalNode.Description = StartupChecks.SessionToken;
            fiscalNode.Note = StringTable.qN();
            fiscalNode.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.qN(), StringTable.qn());
            string orderBy = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.qN(), StringTable.qn());
            orderBy = orderBy + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
            fiscalNode.Mapping = orderBy;
            // The Destination name labels this node's result table among those QueryTables
            // returns.
            fiscalNode.Destination = StringTable.xk();


            // The branch node is filled only in multi-branch mode. Its Name joins four
            // QualifiedColumn results with the GetText37 separator, and its Mapping is the last of
            // those four alone, with no descending keyword.
            if (_multiBranch)
            {
                branchNode.Reset();
                branchNode.Title = StartupChecks.DataSource;
                branchNode.Description = StartupChecks.SessionToken;
                branchNode.Note = StringTable.CachedString226();
                string fields = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
                fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.VI());
                fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.Vi());
                fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.Vw());
                branchNode.Name = fields;
                branchNode.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.Vw());
                branchNode.Destination = StringTable.VX();
            }


            // nodes[1] stays null in single-branch mode. Both queries go to the store in one
            // QueryTables call, and dataTables[1] is read only when branches are used.
            nodes[0] = fiscalNode;
            if (_multiBranch)
                nodes[1] = branchNode;
            DataTable[] dataTables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, nodes);
            RowCursor fiscalRows = new RowCursor(dataTables[0]);
            if (_multiBranch)
                branchRows = new RowCursor(dataTables[1]);

            if (_multiBranch)
            {
                // Indexes the branch rows on the same Vw field that later becomes each checkbox's
                // third argument, under an index name from GetText4.
                branchRows.AddIndex(StringTable.Vw(), StringTable.GetText4());
            }



            // Clearing first leaves the list holding exactly the items this handler adds.
            FromFiscalDateComboBox.Items.Clear();
            FromFiscalDateComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.aVm(), StringTable.qL(), AppConfig.LastFileName));
            // The extra item is added only when fiscal rows exist. With none, the list holds just
            // the index-0 item, so FiscalDate always comes from the start date.
            if (fiscalRows.Count() > 0)
            {
                FromFiscalDateComboBox.Items.Add(StringTable.CachedString249());

            }

            // Adds one item per fiscal row, formatted by FormatDateDefault. BuildSettings later
            // reverses the date parts of the selected item's text to turn it back into FiscalDate.
            fiscalRows.MoveFirst();
            while (!fiscalRows.IsEof())
            {
                FromFiscalDateComboBox.Items.Add(DateHelper.FormatDateDefault(fiscalRows.GetString(StringTable.qn())));
                fiscalRows.MoveNext();

            }




            // Exactly two items, matching the index-0-or-other test BuildSettings uses for
            // IncludeDetail.
            ForeignComboBox.Items.Clear();
            ForeignComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.aVm(), StringTable.aVN(), AppConfig.LastFileName));
            ForeignComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.aVm(), StringTable.aVn(), AppConfig.LastFileName));


            // The other three lists come from shared helpers. ResetForm then selects index 0 in
            // the first two and the default printer in the third.
            AppHelpers.PopulateSortOptions(ConfirmStatusComboBox);
            AppHelpers.FillChoicesWithOption(LanguageComboBox, true);
            AppHelpers.LoadPrinterList(PrinterComboBox);


            if (_multiBranch)
            {

                // The first checkbox uses the same translated text as its caption and third
                // argument, with GetText4 as its value. One checkbox per branch row follows it.
                BranchListPanel.AddCheckBox(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.aVm(), StringTable.Vv(), AppConfig.LastFileName), StringTable.GetText4(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.aVm(), StringTable.Vv(), AppConfig.LastFileName));
                branchRows.MoveFirst();

                while (!branchRows.IsEof())
                {

                    // Each branch caption joins the LoadString485 prefix, the Vw field, the Ko
                    // text and the trimmed VI field. The value is the CachedString227 field, and
                    // the third argument is the Vw field again.
                    BranchListPanel.AddCheckBox(StringTable.LoadString485() + branchRows.GetString(StringTable.Vw()) + StringTable.Ko() + branchRows.GetString(StringTable.VI()).Trim(), branchRows.GetString(StringTable.CachedString227()), branchRows.GetString(StringTable.Vw()));
                    branchRows.MoveNext();

                }

            }
            // Runs after every list has been filled, because it selects index 0 in them.
            ResetForm();

        }

        /// <summary>
        /// Maps page flags to buttons: Slot2 calls TryClick on Reset, Slot3 on Preview and Slot4 on
        /// Print. Any other flag does nothing.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
                case CustomTabPage.TabPageFlag.Slot2:
                    {
                        ResetButton.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot3:
                    {
                        PreviewButton.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot4:
                    {
                        PrintButton.TryClick();
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets the same three flags that OnSettingsApplied responds to. Load calls it once, after
        /// the SaveRecordWithDialog gate has passed.
        /// </summary>
        private void ClearMyParameter()
        {
            _tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            _tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            _tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
        }


        /// <summary>
        /// Runs LedgerBuilder.Generate with the run's dates and status, then builds one grouped
        /// query and stores its rows in _rows, with an index on CachedString849 made current. The
        /// query returns six conditional amount columns, plus CachedString272 constants under the
        /// aVO and aVQ aliases. Expr1 must be a ReportSettings, and Expr3 may be null. It returns
        /// false only when the worker reports a pending cancellation after the query; _ledger is
        /// already set then, so the caller can still call SaveReport.
        /// </summary>
        public bool PrepareLedgerData(object Expr1, ProgressDialog Expr2, System.ComponentModel.BackgroundWorker Expr3)
        {

            ReportSettings PR = (ReportSettings)Expr1;
            var reportDate = StartupChecks.ActiveStore.MakeUniqueName();

            ColumnDef ED = new ColumnDef();

            ColumnDef BS = new ColumnDef();

            SchemaNode query = new SchemaNode();

            string sqlstr = null;


            // A new builder per run replaces the previous one, so the previous builder's
            // SaveReport must already have run.
            _ledger = new LedgerBuilder();

            _ledger.CurrentAccount = PR.FiscalDate;
            _ledger.RangeEnd = PR.StartDate;

            _ledger.RangeStart = PR.EndDate;


            // In multi-branch mode the builder receives the branch checklist itself as its Footer.
            if (_multiBranch)
            {
                _ledger.Footer = BranchListPanel;
            }


            // The status code becomes the builder's ReportType, and the next four assignments fix
            // its options for this run. PrepareSummaryData sets the same options, except that it
            // decides ProcessSubLedger from a preliminary query.
            _ledger.ReportType = PR.ConfirmStatusCode;
            _ledger.HasPriorPeriod = false;
            _ledger.IncludeClosing = false;
            _ledger.IncludeRange = false;
            _ledger.ProcessSubLedger = true;

            // Generate runs before BuildFileLink below, whose text starts this query's filter.
            _ledger.Generate();




            // ED and BS become columns 0 and 1 of the query, after the column list is complete.
            // Both take Name and Type from the active data source and session token.
            ED.Reset();
            ED.Name = StartupChecks.DataSource;
            ED.Type = StartupChecks.SessionToken;
            ED.Length = StringTable.CachedString866();
            ED.Decimals = StringTable.CachedString999();
            // ED.Format joins two TableColumn results for the CachedString849 field, one per table
            // name, with CachedString1000 between them.
            ED.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            BS.Reset();
            BS.Name = StartupChecks.DataSource;
            BS.Type = StartupChecks.SessionToken;
            BS.Length = StringTable.CachedString866();
            BS.Decimals = StringTable.VE();

            // The account level (SelectedBranch) plus DisclosureLevel (1 to 4) picks the field
            // BS.Format uses. Level 1 with disclosure 1 gives 2 and MN. Level 2 with disclosure 2
            // gives 4 and MO. Any sum other than 2, 3 or 4 falls to the default and uses Mo.
            switch (PR.SelectedBranch + System.Convert.ToInt32(PR.DisclosureLevel))
            {
                case 2:
                    {
                        BS.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.MN());
                        break;
                    }
                case 3:
                    {
                        BS.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Mn());
                        break;
                    }
                case 4:
                    {
                        BS.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.MO());
                        break;
                    }
                default:
                    {
                        BS.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Mo());
                        break;
                    }
            }



            // The query node is reset and refilled. Name receives the column list, Alias the
            // filter, Source the grpby list, Target the OR-joined conditions, and Destination the
            // result name.
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString864();
            query.Label = StringTable.CachedString846();

            // The first selected column pairs xl with one of four fields chosen by SelectedBranch.
            // A level outside 1..4 matches no case and selects nothing here.
            switch (PR.SelectedBranch)
            {
                case 1:
                    sqlstr = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mm(), StringTable.xl());
                    break;
                case 2:
                    sqlstr = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN(), StringTable.xl());
                    break;
                case 3:
                    sqlstr = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn(), StringTable.xl());
                    break;
                case 4:
                    sqlstr = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO(), StringTable.xl());
                    break;
            }

            // The second column follows the same sum as BS.Format. Here sum 5 has its own case,
            // and sums outside 2..5 add no column.
            switch (PR.SelectedBranch + System.Convert.ToInt32(PR.DisclosureLevel))
            {
                case 2:
                    sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN(), StringTable.CachedString849());
                    break;
                case 3:
                    sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn(), StringTable.CachedString849());
                    break;
                case 4:
                    sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO(), StringTable.CachedString849());
                    break;
                case 5:
                    sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mo(), StringTable.CachedString849());
                    break;
            }


            // Three more VE fields and one CachedString846 field, each preceded by the GetText37
            // separator.
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.lZ());

            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.lz());
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Kr());
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());

            // A CachedString272 constant under alias aVO. PrepareSummaryData puts a conditional
            // amount under the same alias, so both queries hand the exporters the same column
            // names.
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString272(), StringTable.aVO());

            // Each amount column is IfExpression(condition, field, CachedString272) wrapped in
            // AliasExpression. This one takes CachedString854 when the date field meets the
            // CachedString228 comparison with the escaped StartDate, and returns it as xM.
            string Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(PR.StartDate) + StringTable.CachedString216();
            string Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            string Scol1 = StringTable.CachedString272();
            string Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.xM());

            // Same field under the CachedString857 date comparison, plus an AND on the field
            // itself with the amk test. The next block repeats this with the aVP test, so aVo and
            // aVp split those amounts by that test.
            Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(PR.StartDate) + StringTable.CachedString216();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854()) + StringTable.amk();
            Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            Scol1 = StringTable.CachedString272();
            Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.aVo());
            Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(PR.StartDate) + StringTable.CachedString216();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854()) + StringTable.aVP();

            Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            Scol1 = StringTable.CachedString272();
            Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.aVp());

            // Second constant column, under aVQ, filled conditionally in PrepareSummaryData.
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString272(), StringTable.aVQ());

            // The three lb blocks mirror the three CachedString854 blocks: aVq uses the
            // CachedString228 test against StartDate, and aVR and aVr use the CachedString857 test
            // split by amk and aVP.
            Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(PR.StartDate) + StringTable.CachedString216();
            Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb());
            Scol1 = StringTable.CachedString272();
            Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.aVq());
            Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(PR.StartDate) + StringTable.CachedString216();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb()) + StringTable.amk();
            Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb());
            Scol1 = StringTable.CachedString272();
            Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.aVR());
            Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(PR.StartDate) + StringTable.CachedString216();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb()) + StringTable.aVP();

            Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb());
            Scol1 = StringTable.CachedString272();
            Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.aVr());

            // The ColumnDefs are attached only once the full column list is in Name.
            query.Name = sqlstr;
            query.SetColumnAt(0, ED);
            query.SetColumnAt(1, BS);


            // The filter starts from the builder's BuildFileLink text for CachedString846, which
            // is why Generate has to run first, and then ANDs the date field's CachedString859
            // comparison with EndDate.
            string whErr = _ledger.BuildFileLink(StringTable.CachedString846());

            whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(PR.EndDate) + StringTable.CachedString216();

            if (_multiBranch)
            {
                // BuildQuery's text is appended exactly as returned, with no AND or separator
                // added here.
                whErr = whErr + BranchListPanel.BuildQuery(StringTable.CachedString846(), true);
            }
            // This AND is always appended, and the condition chosen by SelectedBranch follows it.
            whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();



            // The field compared with the escaped AcctCode depends on SelectedBranch, using the
            // same 1..4 mapping as the first selected column.
            switch (PR.SelectedBranch)
            {
                case 1:
                    whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mm()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(PR.AcctCode) + StringTable.CachedString216();
                    break;
                case 2:
                    whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(PR.AcctCode) + StringTable.CachedString216();
                    break;
                case 3:
                    whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(PR.AcctCode) + StringTable.CachedString216();
                    break;
                case 4:
                    whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(PR.AcctCode) + StringTable.CachedString216();
                    break;
            }

            // The confirm status adds extra filters. One status filters on KS alone. Another
            // status also adds the store's NotKeyword() condition. The default adds nothing.
            if (Operators.CompareString(PR.ConfirmStatusCode, StringTable.CachedString306(), false) == 0)
            {

                whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.KS());
            }

            else if (Operators.CompareString(PR.ConfirmStatusCode, StringTable.CachedString310(), false) == 0)
            {
                whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();

                whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.KS());
            }

            query.Alias = whErr;

            // The grpby list uses QuoteIdentifier names here, while PrepareSummaryData uses
            // table-qualified TableColumn names. With IncludeDetail, CachedString369 becomes a
            // second key.
            string grpby = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString849());

            if (PR.IncludeDetail)
            {
                grpby = grpby + StringTable.GetText37() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString369());
            }

            query.Source = grpby;

            // Target joins the six amount aliases with OR, each followed by Kq. The constant aVO
            // and aVQ columns are left out.
            string target = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.xM()) + StringTable.Kq();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.aVo()) + StringTable.Kq();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.aVp()) + StringTable.Kq();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.aVq()) + StringTable.Kq();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.aVR()) + StringTable.Kq();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.aVr()) + StringTable.Kq();

            query.Target = target;

            query.Destination = StringTable.xN();

            // QueryTable runs with the report language. The index on CachedString849, named sB, is
            // then made current, so the exporters walk the rows in that order.
            _rows = (new RowCursor(StartupChecks.ActiveStore.QueryTable(query, PR.LanguageCode)));


            _rows.AddIndex(StringTable.CachedString849(), StringTable.sB());
            _rows.UseIndex(StringTable.sB());

            // Progress 40 marks the end of preparation, and the exporters continue from there. A
            // cancellation seen here returns false and the caller stops.
            if (Expr3 != null)
            {
                if (Expr3.CancellationPending)
                {
                    return false;
                }
                Expr3.ReportProgress(40);
            }
            return true;
        }

        /// <summary>
        /// Works like PrepareLedgerData, but runs a preliminary query first; whether it returns any
        /// row sets ProcessSubLedger before Generate. The main query then fills aVO and aVQ with
        /// amounts tested against FiscalDate. ExportSummaryToExcelPackage subtracts those from xM
        /// and aVq for rows whose Kr flag is false. Grouping uses table-qualified names, and Target
        /// ORs all eight amount aliases.
        /// </summary>
        public bool PrepareSummaryData(object Expr1, ProgressDialog Expr2, System.ComponentModel.BackgroundWorker Expr3)
        {

            ReportSettings PR = (ReportSettings) Expr1;
            var reportDate = StartupChecks.ActiveStore.MakeUniqueName();


            ColumnDef ED = new ColumnDef();

            ColumnDef BS = new ColumnDef();

            SchemaNode query = new SchemaNode();

            string sqlstr = null;



            // The column definitions for the preliminary query are identical to those used by the
            // main query below.
            ED.Reset();
            ED.Name = StartupChecks.DataSource;
            ED.Type = StartupChecks.SessionToken;
            ED.Length = StringTable.CachedString866();
            ED.Decimals = StringTable.CachedString999();
            ED.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            BS.Reset();
            BS.Name = StartupChecks.DataSource;
            BS.Type = StartupChecks.SessionToken;
            BS.Length = StringTable.CachedString866();
            BS.Decimals = StringTable.VE();

            switch (PR.SelectedBranch + System.Convert.ToInt32(PR.DisclosureLevel))
            {
                case 2:
                    {
                        BS.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.MN());
                        break;
                    }
                case 3:
                    {
                        BS.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Mn());
                        break;
                    }
                case 4:
                    {
                        BS.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.MO());
                        break;
                    }
                default:
                    {
                        BS.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Mo());
                        break;
                    }
            }

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString864();
            query.Label = StringTable.CachedString846();

            // Flagged is set only on this preliminary query; the Reset before the main query
            // clears the node for refilling.
            query.Flagged = true;
            sqlstr = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            query.Name = sqlstr;
            query.SetColumnAt(0, ED);
            query.SetColumnAt(1, BS);


            // The preliminary query's whole filter is the single VE Ml field, and its only
            // selected column is CachedString849.
            string sqlstr1 = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Ml());


            query.Alias = sqlstr1;
            query.Destination = StringTable.aOk();

            // Run without a language code, unlike the main query.
            RowCursor priorRows = new RowCursor(StartupChecks.ActiveStore.QueryTable(query));


            _ledger = new LedgerBuilder();

            _ledger.CurrentAccount = PR.FiscalDate;
            _ledger.RangeEnd = PR.StartDate;

            _ledger.RangeStart = PR.EndDate;


            if (_multiBranch)
            {
                _ledger.Footer = BranchListPanel;
            }


            _ledger.ReportType = PR.ConfirmStatusCode;
            _ledger.HasPriorPeriod = false;
            _ledger.IncludeClosing = false;
            _ledger.IncludeRange = false;
            // Sub-ledger processing is on only when the preliminary query returned at least one
            // row. IIf returns an object, which ToBoolean converts back.
            _ledger.ProcessSubLedger = Conversions.ToBoolean(Interaction.IIf(priorRows.Count() > 0, true, false));

            _ledger.Generate();




            // The node was used for the preliminary query, so ED and BS are rebuilt with the same
            // values before being attached to the main query.
            ED.Reset();
            ED.Name = StartupChecks.DataSource;
            ED.Type = StartupChecks.SessionToken;
            ED.Length = StringTable.CachedString866();
            ED.Decimals = StringTable.CachedString999();
            ED.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            BS.Reset();
            BS.Name = StartupChecks.DataSource;
            BS.Type = StartupChecks.SessionToken;
            BS.Length = StringTable.CachedString866();
            BS.Decimals = StringTable.VE();

            switch (PR.SelectedBranch + System.Convert.ToInt32(PR.DisclosureLevel))
            {
                case 2:
                    {
                        BS.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.MN());
                        break;
                    }
                case 3:
                    {
                        BS.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Mn());
                        break;
                    }
                case 4:
                    {
                        BS.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.MO());
                        break;
                    }
                default:
                    {
                        BS.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Mo());
                        break;
                    }
            }

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString864();
            query.Label = StringTable.CachedString846();


            switch (PR.SelectedBranch)
            {
                case 1:
                    sqlstr = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mm(), StringTable.xl());
                    break;
                case 2:
                    sqlstr = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN(), StringTable.xl());
                    break;
                case 3:
                    sqlstr = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn(), StringTable.xl());
                    break;
                case 4:
                    sqlstr = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO(), StringTable.xl());
                    break;
            }

            switch (PR.SelectedBranch + System.Convert.ToInt32(PR.DisclosureLevel))
            {
                case 2:
                    sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN(), StringTable.CachedString849());
                    break;
                case 3:
                    sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn(), StringTable.CachedString849());
                    break;
                case 4:
                    sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO(), StringTable.CachedString849());
                    break;
                case 5:
                    sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mo(), StringTable.CachedString849());
                    break;
            }


            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.lZ());

            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.lz());
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Kr());
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());


            // aVO takes CachedString854 when the date field meets the CachedString859 comparison
            // with the escaped FiscalDate, and CachedString272 otherwise. The summary exporter
            // subtracts it from xM for rows whose Kr flag is false.
            string Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(PR.FiscalDate) + StringTable.CachedString216();
            string Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            string Scol1 = StringTable.CachedString272();
            string Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.aVO());

            Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(PR.StartDate) + StringTable.CachedString216();
            Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            Scol1 = StringTable.CachedString272();
            Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.xM());

            Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(PR.StartDate) + StringTable.CachedString216();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854()) + StringTable.amk();
            Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            Scol1 = StringTable.CachedString272();
            Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.aVo());
            Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(PR.StartDate) + StringTable.CachedString216();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854()) + StringTable.aVP();

            Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            Scol1 = StringTable.CachedString272();
            Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.aVp());
            // aVQ is the lb counterpart of aVO, under the same FiscalDate condition, and is
            // subtracted from aVq in the same cases.
            Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(PR.FiscalDate) + StringTable.CachedString216();
            Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb());
            Scol1 = StringTable.CachedString272();
            Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.aVQ());
            Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(PR.StartDate) + StringTable.CachedString216();
            Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb());
            Scol1 = StringTable.CachedString272();
            Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.aVq());
            Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(PR.StartDate) + StringTable.CachedString216();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb()) + StringTable.amk();
            Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb());
            Scol1 = StringTable.CachedString272();
            Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.aVR());
            Swh1 = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(PR.StartDate) + StringTable.CachedString216();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            Swh1 = Swh1 + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb()) + StringTable.aVP();

            Scol = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb());
            Scol1 = StringTable.CachedString272();
            Scol2 = StartupChecks.ActiveStore.IfExpression(Swh1, Scol, Scol1);
            sqlstr = sqlstr + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(Scol2, StringTable.aVr());

            query.Name = sqlstr;
            query.SetColumnAt(0, ED);
            query.SetColumnAt(1, BS);


            string whErr = _ledger.BuildFileLink(StringTable.CachedString846());

            whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(PR.EndDate) + StringTable.CachedString216();

            if (_multiBranch)
            {
                whErr = whErr + BranchListPanel.BuildQuery(StringTable.CachedString846(), true);
            }
            whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();



            switch (PR.SelectedBranch)
            {
                case 1:
                    whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mm()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(PR.AcctCode) + StringTable.CachedString216();
                    break;
                case 2:
                    whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(PR.AcctCode) + StringTable.CachedString216();
                    break;
                case 3:
                    whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(PR.AcctCode) + StringTable.CachedString216();
                    break;
                case 4:
                    whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(PR.AcctCode) + StringTable.CachedString216();
                    break;
            }

            if (Operators.CompareString(PR.ConfirmStatusCode, StringTable.CachedString306(), false) == 0)
            {

                whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.KS());
            }

            else if (Operators.CompareString(PR.ConfirmStatusCode, StringTable.CachedString310(), false) == 0)
            {
                whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();

                whErr = whErr + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.KS());
            }

            query.Alias = whErr;

            // Table-qualified grouping keys, where PrepareLedgerData uses QuoteIdentifier names.
            string grpby = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            if (PR.IncludeDetail)
            {
                grpby = grpby + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            }

            query.Source = grpby;

            // Target ORs all eight aliases, including aVO and aVQ.
            string target = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.aVO()) + StringTable.Kq();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.xM()) + StringTable.Kq();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.aVo()) + StringTable.Kq();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.aVp()) + StringTable.Kq();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.aVQ()) + StringTable.Kq();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.aVq()) + StringTable.Kq();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.aVR()) + StringTable.Kq();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            target = target + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.aVr()) + StringTable.Kq();

            query.Target = target;

            query.Destination = StringTable.xN();

            _rows = (new RowCursor(StartupChecks.ActiveStore.QueryTable(query, PR.LanguageCode)));


            _rows.AddIndex(StringTable.CachedString849(), StringTable.sB());
            _rows.UseIndex(StringTable.sB());

            if (Expr3 != null)
            {
                if (Expr3.CancellationPending)
                {
                    return false;
                }
                Expr3.ReportProgress(40);
            }


            return true;
        }

        /// <summary>
        /// Writes the ledger report through Excel automation. It calls PrepareLedgerData, writes a
        /// template chosen by language to a file and fills the header cells. It then writes one
        /// block per kept row from row 8, adds a total row with borders, and either saves and opens
        /// the file (TaskKind.None) or prints and deletes it (TaskKind.Idle). It returns false on
        /// cancellation during preparation or the row loop, or when no rows come back, and
        /// SaveReport runs before each return.
        /// </summary>
        public bool ExportToExcel(object Expr1, ProgressDialog Expr2 = null, System.ComponentModel.BackgroundWorker Expr3 = null)
        {

            ReportSettings PR = (ReportSettings)Expr1;
            string SPT = null;
            // Both early exits call SaveReport, because Prepare has already created _ledger.
            if (!PrepareLedgerData(Expr1, Expr2, Expr3))
            {

                _ledger.SaveReport();
                return false;
            }
            else if (_rows.Count() == 0)
            {

                _ledger.SaveReport();
                return false;
            }


            // Excel is started only once rows are known to exist. From here on, each exit path
            // closes this session with Close2.
            ProgressDialog.ExcelSession excelObj = new ProgressDialog.ExcelSession();
            var excelApp = excelObj.ExcelApp;


            // When called with no worker, the Excel window is made visible while it is filled.
            if (Expr3 == null)
            {
                excelApp.Visible = true;
            }


            if (Expr3 != null)
            {
                if (Expr3.CancellationPending)
                {
                    excelObj.Close2();

                    _ledger.SaveReport();
                    return false;
                }
                Expr3.ReportProgress(50);
            }

            // Two language codes get their own template in this exporter; any other language uses
            // the first one.
            if (Operators.CompareString(PR.LanguageCode, StringTable.CachedString320(), false) == 0)
            {
                // SaveBytesToFile writes the embedded template bytes to a file and returns its
                // path. SPT is later opened, launched or deleted.
                SPT = Utilities.SaveBytesToFile(AppResources.GetBytes34(), StringTable.LoadString607(), null);
            }
            else if (Operators.CompareString(PR.LanguageCode, StringTable.CachedString290(), false) == 0)
            {
                SPT = Utilities.SaveBytesToFile(AppResources.GetBytes36(), StringTable.LoadString607(), null);
            }
            else
            {
                SPT = Utilities.SaveBytesToFile(AppResources.GetBytes34(), StringTable.LoadString607(), null);
            }


            var Vwb = excelApp.Workbooks.Open(SPT);
            Vwb.Activate();
            // The sheet is taken by the aVS name and activated; the later row selection works on
            // the active sheet.
            var Vwsh = (Microsoft.Office.Interop.Excel.Worksheet)Vwb.Sheets[StringTable.aVS()];

            Vwsh.Activate();

            // This header cell gets StatusMessage or DetailMessage for the two matched language
            // codes and keeps the template's content for any other code.
            if (Operators.CompareString(PR.LanguageCode, StringTable.CachedString320(), false) == 0)
            {
                Vwsh.get_Range(StringTable.CachedString877()).Formula = AppConfig.StatusMessage;
            }
            else if (Operators.CompareString(PR.LanguageCode, StringTable.CachedString290(), false) == 0)
            {
                Vwsh.get_Range(StringTable.CachedString877()).Formula = AppConfig.DetailMessage;
            }

            // The VK cell gets a translated caption. In multi-branch mode, the checked branches'
            // text from GetSelectionText is placed between LoadString443 and LoadString444.
            if (_multiBranch)
            {
                Vwsh.get_Range(StringTable.VK()).Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVs(), PR.LanguageCode) + StringTable.LoadString443() + BranchListPanel.GetSelectionText() + StringTable.LoadString444();
            }
            else
            {
                Vwsh.get_Range(StringTable.VK()).Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVT(), PR.LanguageCode);
            }



            // VM in the translated text is replaced by today's date in the CachedString254 format.
            var FISCAL_PERIOD = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Vl(), PR.LanguageCode);

            FISCAL_PERIOD = (FISCAL_PERIOD.Replace(StringTable.VM(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false)));
            Vwsh.get_Range(StringTable.WD()).Formula = FISCAL_PERIOD;



            var RPT_TITLE = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVt(), PR.LanguageCode);
            // xP in the translated title is replaced by the day before StartDate: ParseDate, then
            // AddDays(-1), then FormatDate.
            RPT_TITLE = RPT_TITLE.Replace(StringTable.xP(), DateHelper.FormatDate(DateHelper.ParseDate(PR.StartDate).AddDays(-1.0)));
            Vwsh.get_Range(StringTable.Wf()).Formula = RPT_TITLE;



            var RPT_DATE = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVU(), PR.LanguageCode);
            // Wc in the translated text is replaced by EndDate in the default date format.
            RPT_DATE = (RPT_DATE.Replace(StringTable.Wc(), DateHelper.FormatDateDefault(PR.EndDate)));
            Vwsh.get_Range(StringTable.WI()).Formula = RPT_DATE;



            // Six header cells are set to AppConfig.ReportFormat.
            Vwsh.get_Range(StringTable.aVu()).Formula = AppConfig.ReportFormat;

            Vwsh.get_Range(StringTable.aVV()).Formula = AppConfig.ReportFormat;

            Vwsh.get_Range(StringTable.aVv()).Formula = AppConfig.ReportFormat;

            Vwsh.get_Range(StringTable.aVW()).Formula = AppConfig.ReportFormat;

            Vwsh.get_Range(StringTable.aVw()).Formula = AppConfig.ReportFormat;

            Vwsh.get_Range(StringTable.aVX()).Formula = AppConfig.ReportFormat;


            _rows.MoveFirst();

            // Row 8 is the first data row. Each kept row takes two sheet rows, its data row and a
            // blank one, or three when a detail row is written. Two kept rows without detail fill
            // rows 8 and 10 and leave seqNOL at 12.
            int seqNOL = 8;

            while (!_rows.IsEof())
            {

                // A row is kept when its xl field equals the selected AcctCode or any of the six
                // amount columns is non-zero. The selected account's own row therefore appears
                // even when all its amounts are zero.
                bool ifSkipRow = true;

                if (Operators.CompareString(_rows.GetString(StringTable.xl()), PR.AcctCode, false) == 0)
                {
                    ifSkipRow = false;
                }

                // Decimals are compared through a double cast; a non-zero decimal stays non-zero
                // as a double, so the test keeps its meaning.
                if ((double)(_rows.GetDecimal(StringTable.xM())) != 0)
                {
                    ifSkipRow = false;
                }

                if ((double)(_rows.GetDecimal(StringTable.aVo())) != 0)
                {
                    ifSkipRow = false;
                }

                if ((double)(_rows.GetDecimal(StringTable.aVp())) != 0)
                {
                    ifSkipRow = false;
                }

                if ((double)(_rows.GetDecimal(StringTable.aVq())) != 0)
                {
                    ifSkipRow = false;
                }

                if ((double)(_rows.GetDecimal(StringTable.aVR())) != 0)
                {
                    ifSkipRow = false;
                }

                if ((double)(_rows.GetDecimal(StringTable.aVr())) != 0)
                {
                    ifSkipRow = false;
                }


                if (ifSkipRow)
                {
                    _rows.MoveNext();   // Skip to next row, and resume the loop


                }
                else
                {
                    // The code cell is written only when the field's first character differs from
                    // wp(). The name, amount and formula cells are written either way.
                    string ABClevelExpr1 = _rows.GetString(StringTable.CachedString849());
                    if (Operators.CompareString(ABClevelExpr1.Substring(0, 1), StringTable.wp(), false) != 0)
                    {

                        Vwsh.get_Range(StringTable.CachedString238() + seqNOL).Formula = _rows.GetString(StringTable.CachedString849());
                    }

                    // SelectTextOrFallback chooses between the lZ and lz texts for the report
                    // language.
                    Vwsh.get_Range(StringTable.Vp() + seqNOL).Formula = Utilities.SelectTextOrFallback(_rows.GetString(StringTable.lZ()), _rows.GetString(StringTable.lz()), PR.LanguageCode);


                    // The main row's CachedString306 cell gets ReportFormat; a detail row puts its
                    // own text in that column.
                    Vwsh.get_Range(StringTable.CachedString306() + seqNOL).Formula = AppConfig.ReportFormat;


                    // The signed xM balance goes to one of two columns. A non-negative value goes
                    // to CachedString323 with 0 in VQ; a negative value goes to VQ as its absolute
                    // value with 0 in CachedString323. For example, -150 writes 0 and 150.
                    if ((double)(_rows.GetDecimal(StringTable.xM())) >= 0.0)
                    {
                        Vwsh.get_Range(StringTable.CachedString323() + seqNOL).Formula = _rows.GetDecimal(StringTable.xM());
                        Vwsh.get_Range(StringTable.VQ() + seqNOL).Formula = 0;
                    }
                    else
                    {
                        Vwsh.get_Range(StringTable.CachedString323() + seqNOL).Formula = 0;
                        Vwsh.get_Range(StringTable.VQ() + seqNOL).Formula = -(_rows.GetDecimal(StringTable.xM()));
                    }

                    // aVo is written as it is and aVp negated, so an aVp of -80 shows as 80.
                    Vwsh.get_Range(StringTable.Vq() + seqNOL).Formula = _rows.GetDecimal(StringTable.aVo());

                    Vwsh.get_Range(StringTable.Wk() + seqNOL).Formula = -(_rows.GetDecimal(StringTable.aVp()));



                    {

                        // ClassifyAccount picks the WL and CachedString307 formulas. Primary and
                        // Secondary each write a StringTable prefix followed by the row number;
                        // any other category writes a longer formula that repeats the row number
                        // eight times.
                        var withBlock = _ledger.ClassifyAccount(_rows.GetString(StringTable.CachedString849()));
                        if (withBlock == LedgerBuilder.AccountCategory.Primary)
                        {

                            Vwsh.get_Range(StringTable.WL() + seqNOL).Formula = StringTable.aVx() + seqNOL;
                            Vwsh.get_Range(StringTable.CachedString307() + seqNOL).Formula = StringTable.aVY() + seqNOL;
                        }


                        else if (withBlock == LedgerBuilder.AccountCategory.Secondary)
                        {

                            Vwsh.get_Range(StringTable.WL() + seqNOL).Formula = StringTable.aVy() + seqNOL;
                            Vwsh.get_Range(StringTable.CachedString307() + seqNOL).Formula = StringTable.aVZ() + seqNOL;
                        }
                        else
                        {

                            Vwsh.get_Range(StringTable.WL() + seqNOL).Formula = StringTable.aVz() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avb() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avC();

                            Vwsh.get_Range(StringTable.CachedString307() + seqNOL).Formula = StringTable.aVz() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avc() + seqNOL + StringTable.Xx() + seqNOL + StringTable.avD() + seqNOL + StringTable.avd() + seqNOL + StringTable.avC();
                        }
                    }

                    // Moves past the data row, so any detail row lands directly below it.
                    seqNOL = seqNOL + 1;


                    if (PR.IncludeDetail)
                    {
                        // A detail row is written only with IncludeDetail and only when its
                        // CachedString369 text differs from ReportFormat. It puts that text in the
                        // CachedString306 column and uses aVq, aVR and aVr where the main row uses
                        // xM, aVo and aVp, with the same sign split and formulas.
                        if (Operators.CompareString(_rows.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) != 0)
                        {
                            Vwsh.get_Range(StringTable.CachedString306() + seqNOL).Formula = _rows.GetString(StringTable.CachedString369());



                            if ((double)(_rows.GetDecimal(StringTable.aVq())) >= 0.0)
                            {
                                Vwsh.get_Range(StringTable.CachedString323() + seqNOL).Formula = _rows.GetDecimal(StringTable.aVq());
                                Vwsh.get_Range(StringTable.VQ() + seqNOL).Formula = 0;
                            }
                            else
                            {
                                Vwsh.get_Range(StringTable.CachedString323() + seqNOL).Formula = 0;
                                Vwsh.get_Range(StringTable.VQ() + seqNOL).Formula = -(_rows.GetDecimal(StringTable.aVq()));
                            }

                            Vwsh.get_Range(StringTable.Vq() + seqNOL).Formula = _rows.GetDecimal(StringTable.aVR());

                            Vwsh.get_Range(StringTable.Wk() + seqNOL).Formula = -(_rows.GetDecimal(StringTable.aVr()));


                            {

                                var withBlock1 = _ledger.ClassifyAccount(_rows.GetString(StringTable.CachedString849()));
                                if (withBlock1 == LedgerBuilder.AccountCategory.Primary)
                                {

                                    Vwsh.get_Range(StringTable.WL() + seqNOL).Formula = StringTable.aVx() + seqNOL;
                                    Vwsh.get_Range(StringTable.CachedString307() + seqNOL).Formula = StringTable.aVY() + seqNOL;
                                }


                                else if (withBlock1 == LedgerBuilder.AccountCategory.Secondary)
                                {

                                    Vwsh.get_Range(StringTable.WL() + seqNOL).Formula = StringTable.aVy() + seqNOL;
                                    Vwsh.get_Range(StringTable.CachedString307() + seqNOL).Formula = StringTable.aVZ() + seqNOL;
                                }
                                else
                                {

                                    Vwsh.get_Range(StringTable.WL() + seqNOL).Formula = StringTable.aVz() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avb() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avC();

                                    Vwsh.get_Range(StringTable.CachedString307() + seqNOL).Formula = StringTable.aVz() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avc() + seqNOL + StringTable.Xx() + seqNOL + StringTable.avD() + seqNOL + StringTable.avd() + seqNOL + StringTable.avC();
                                }
                            }

                            seqNOL = seqNOL + 1;
                        }
                    }



                    // Leaves one blank row after each block, then advances the cursor.
                    seqNOL = seqNOL + 1;
                    _rows.MoveNext();




                    if ((Expr3 != null))
                    {
                        if (Expr3.CancellationPending)
                        {
                            excelObj.Close2();

                            _ledger.SaveReport();
                            return false;
                        }
                        // Progress runs from 50 to 90 over the cursor: 50 + round(position / count
                        // × 40), so position 10 of 20 gives 70. On cancellation, Excel is closed
                        // before returning false.
                        Expr3.ReportProgress(50 + (int)System.Math.Round(_rows.Position() / (double)_rows.Count() * 40.0));
                    }
                }

            }



            // Steps back onto the last blank row, which becomes the total row; its formulas cover
            // rows up to seqNOL - 1. With seqNOL 12, row 11 is the total row, summing through row
            // 10. If every row was skipped, seqNOL goes from 8 to 7.
            seqNOL = seqNOL - 1;

            Vwsh.get_Range(StringTable.CachedString306() + seqNOL).Formula = AppConfig.ReportFormat;
            // Each total formula joins avE, the row number seqNOL - 1, ave, ReportFormat, a
            // column-specific piece and the row number again, then xs.
            Vwsh.get_Range(StringTable.CachedString323() + seqNOL).Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avF() + (seqNOL - 1) + StringTable.xs();
            Vwsh.get_Range(StringTable.VQ() + seqNOL).Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avf() + (seqNOL - 1) + StringTable.xs();
            Vwsh.get_Range(StringTable.Vq() + seqNOL).Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avG() + (seqNOL - 1) + StringTable.xs();
            Vwsh.get_Range(StringTable.Wk() + seqNOL).Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avg() + (seqNOL - 1) + StringTable.xs();
            Vwsh.get_Range(StringTable.WL() + seqNOL).Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avH() + (seqNOL - 1) + StringTable.xs();
            Vwsh.get_Range(StringTable.CachedString307() + seqNOL).Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avh() + (seqNOL - 1) + StringTable.xs();

            // Two border passes over the avI range ending at seqNOL - 1. The first is continuous
            // with the first five flags set; the second is a hairline with only the last flag set.
            RangeHelper.ApplyBorders(excelApp, Vwsh, StringTable.avI() + (seqNOL - 1), Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);

            RangeHelper.ApplyBorders(excelApp, Vwsh, StringTable.avI() + (seqNOL - 1), Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);


            // Continuous borders with all six flags around the total row only, from the
            // CachedString306 column to the WQ column.
            RangeHelper.ApplyBorders(excelApp, Vwsh, StringTable.CachedString306() + seqNOL + StringTable.WQ() + seqNOL, Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);


            //'Set Row Height & Font Weight
            string strSeqNOL = (seqNOL).ToString() + StringTable.CachedString237() + (seqNOL).ToString();

            ((Microsoft.Office.Interop.Excel.Range)Vwsh.Rows[strSeqNOL, System.Reflection.Missing.Value]).Select();
            ((Microsoft.Office.Interop.Excel.Range)excelApp.Selection).RowHeight = 24.3;
            ((Microsoft.Office.Interop.Excel.Range)excelApp.Selection).Font.Bold = true;



            //'Print or View

            if (_rows.Count() == 0)
            {
                excelObj.Close2();

            }
            else if (PR.ReportAction == ProgressDialog.TaskKind.None)
            {

                // For preview the VV cell is selected before saving, so the saved file opens on
                // it. The workbook and the Excel session are closed before the shell opens the
                // file.
                Vwsh.get_Range(StringTable.VV()).Select();
                Vwb.Save();
                Vwb.Close();

                excelObj.Close2();

                // Process.Start with a file path hands it to the shell, which opens it in its
                // associated application. LogEvent then records the path.
                System.Diagnostics.Process.Start(SPT);

                AppHelpers.LogEvent(SPT);
            }
            else if (PR.ReportAction == ProgressDialog.TaskKind.Idle)
            {
                // For print, the workbook prints from this session and is closed, and its file is
                // deleted before Excel is closed.
                Vwb.PrintOut();
                Vwb.Close();

                System.IO.File.Delete(SPT);

                excelObj.Close2();
            }





            // The final SaveReport and progress 100 run for both actions.
            _ledger.SaveReport();

            if (Expr3 != null)
            {
                Expr3.ReportProgress(100);
            }


            return true;
        }

        /// <summary>
        /// Same sheet layout and row rules as ExportToExcel, but built in-process with
        /// OfficeOpenXml (EPPlus) and saved before any action. Preview opens the saved file through
        /// the shell. Print reopens it through Excel automation, prints the aVM sheet, then deletes
        /// it. Three language codes each choose their own template here, and progress runs from 40
        /// to 90 over the rows, then 100.
        /// </summary>
        public bool ExportToExcelPackage(object Expr1, ProgressDialog Expr2 = null, System.ComponentModel.BackgroundWorker Expr3 = null)
        {

            ReportSettings PR = (ReportSettings)Expr1;
            string SPT = null;

            OfficeOpenXml.ExcelPackage epApp = null;

            OfficeOpenXml.ExcelWorkbook Vwb = null;

            // The Prepare and empty-result exits mirror ExportToExcel but have no Excel session to
            // close.
            if (!PrepareLedgerData(Expr1, Expr2, Expr3))
            {

                _ledger.SaveReport();
                return false;
            }
            else if (_rows.Count() == 0)
            {

                _ledger.SaveReport();
                return false;
            }

            // Each matched language code selects its own embedded template, written to a file
            // named from LoadString609.
            if (Operators.CompareString(PR.LanguageCode, StringTable.CachedString320(), false) == 0)
            {
                SPT = Utilities.SaveBytesToFile(AppResources.GetBytes34(), StringTable.LoadString609(), null);
            }
            else if (Operators.CompareString(PR.LanguageCode, StringTable.CachedString291(), false) == 0)
            {
                SPT = Utilities.SaveBytesToFile(AppResources.GetBytes35(), StringTable.LoadString609(), null);
            }
            else if (Operators.CompareString(PR.LanguageCode, StringTable.CachedString290(), false) == 0)
            {
                SPT = Utilities.SaveBytesToFile(AppResources.GetBytes36(), StringTable.LoadString609(), null);
            }

            // The package reads the template from SPT, and epApp.Save later writes the filled
            // workbook back to the same path.
            epApp = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(SPT));

            Vwb = epApp.Workbook;



            {

                // The sheet is found by the aVM name, the same name the print path opens through
                // Excel.
                OfficeOpenXml.ExcelWorksheet Vwsh = Vwb.Worksheets[StringTable.aVM()];

                // This cell gets GetFirstNonEmptyValueOf for the report language, where the
                // automation version writes one of two configured messages.
                Vwsh.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(PR.LanguageCode);


                if (_multiBranch)
                {
                    Vwsh.Cells[StringTable.VK()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVs(), PR.LanguageCode) + StringTable.LoadString443() + BranchListPanel.GetSelectionText() + StringTable.LoadString444();
                }
                else
                {
                    Vwsh.Cells[StringTable.VK()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVT(), PR.LanguageCode);
                }



                var FISCAL_PERIOD = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Vl(), PR.LanguageCode);

                FISCAL_PERIOD = (FISCAL_PERIOD.Replace(StringTable.VM(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false)));
                Vwsh.Cells[StringTable.WD()].Value = FISCAL_PERIOD;


                var RPT_TITLE = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVt(), PR.LanguageCode);

                RPT_TITLE = (RPT_TITLE.Replace(StringTable.xP(), DateHelper.FormatDate(DateHelper.ParseDate(PR.StartDate).AddDays(-1.0))));
                Vwsh.Cells[StringTable.Wf()].Value = RPT_TITLE;



                var RPT_DATE = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVU(), PR.LanguageCode);

                RPT_DATE = (RPT_DATE.Replace(StringTable.Wc(), DateHelper.FormatDateDefault(PR.EndDate)));
                Vwsh.Cells[StringTable.WI()].Value = RPT_DATE;


                Vwsh.Cells[StringTable.aVu()].Value = AppConfig.ReportFormat;

                Vwsh.Cells[StringTable.aVV()].Value = AppConfig.ReportFormat;

                Vwsh.Cells[StringTable.aVv()].Value = AppConfig.ReportFormat;

                Vwsh.Cells[StringTable.aVW()].Value = AppConfig.ReportFormat;

                Vwsh.Cells[StringTable.aVw()].Value = AppConfig.ReportFormat;

                Vwsh.Cells[StringTable.aVX()].Value = AppConfig.ReportFormat;


                // Rows are walked in the index order Prepare set, starting from the first.
                _rows.MoveFirst();

                // Same row plan as ExportToExcel: start at row 8, use two rows per kept row and
                // one more for each detail row.
                int seqNOL = 8;

                while (!_rows.IsEof())
                {

                    bool ifSkipRow = true;

                    // The keep test matches ExportToExcel's: the selected account's row, or any
                    // non-zero amount among the six.
                    if (Operators.CompareString(_rows.GetString(StringTable.xl()), PR.AcctCode, false) == 0)
                    {
                        ifSkipRow = false;
                    }

                    if ((double)(_rows.GetDecimal(StringTable.xM())) != 0)
                    {
                        ifSkipRow = false;
                    }

                    if ((double)(_rows.GetDecimal(StringTable.aVo())) != 0)
                    {
                        ifSkipRow = false;
                    }

                    if ((double)(_rows.GetDecimal(StringTable.aVp())) != 0)
                    {
                        ifSkipRow = false;
                    }

                    if ((double)(_rows.GetDecimal(StringTable.aVq())) != 0)
                    {
                        ifSkipRow = false;
                    }

                    if ((double)(_rows.GetDecimal(StringTable.aVR())) != 0)
                    {
                        ifSkipRow = false;
                    }

                    if ((double)(_rows.GetDecimal(StringTable.aVr())) != 0)
                    {
                        ifSkipRow = false;
                    }


                    if (ifSkipRow)
                    {
                        _rows.MoveNext();   // Skip to next row, and resume the loop


                    }
                    else
                    {
                        string ABClevelExpr1 = _rows.GetString(StringTable.CachedString849());
                        if (Operators.CompareString(ABClevelExpr1.Substring(0, 1), StringTable.wp(), false) != 0)
                        {

                            Vwsh.Cells[StringTable.CachedString238() + seqNOL].Value = _rows.GetString(StringTable.CachedString849());
                        }

                        Vwsh.Cells[StringTable.Vp() + seqNOL].Value = Utilities.SelectTextOrFallback(_rows.GetString(StringTable.lZ()), _rows.GetString(StringTable.lz()), PR.LanguageCode);


                        Vwsh.Cells[StringTable.CachedString306() + seqNOL].Value = AppConfig.ReportFormat;


                        // The sign split puts a non-negative xM in CachedString323 and a negative
                        // one, negated, in VQ, so each cell holds a number of zero or more.
                        if ((double)(_rows.GetDecimal(StringTable.xM())) >= 0.0)
                        {
                            Vwsh.Cells[StringTable.CachedString323() + seqNOL].Value = _rows.GetDecimal(StringTable.xM());
                            Vwsh.Cells[StringTable.VQ() + seqNOL].Value = 0;
                        }
                        else
                        {
                            Vwsh.Cells[StringTable.CachedString323() + seqNOL].Value = 0;
                            Vwsh.Cells[StringTable.VQ() + seqNOL].Value = -(_rows.GetDecimal(StringTable.xM()));
                        }

                        Vwsh.Cells[StringTable.Vq() + seqNOL].Value = _rows.GetDecimal(StringTable.aVo());

                        Vwsh.Cells[StringTable.Wk() + seqNOL].Value = -(_rows.GetDecimal(StringTable.aVp()));



                        {

                            var withBlock = _ledger.ClassifyAccount(_rows.GetString(StringTable.CachedString849()));
                            if (withBlock == LedgerBuilder.AccountCategory.Primary)
                            {
                                // Formulas go through Formula and amounts through Value, so EPPlus
                                // stores amounts as numbers and these cells as formulas.
                                Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.aVx() + seqNOL;
                                Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.aVY() + seqNOL;
                            }
                            else if (withBlock == LedgerBuilder.AccountCategory.Secondary)
                            {
                                Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.aVy() + seqNOL;
                                Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.aVZ() + seqNOL;
                            }

                            else
                            {

                                Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.aVz() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avb() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avC();
                                Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.aVz() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avc() + seqNOL + StringTable.Xx() + seqNOL + StringTable.avD() + seqNOL + StringTable.avd() + seqNOL + StringTable.avC();
                            }
                        }

                        seqNOL = seqNOL + 1;


                        // Detail rows follow the same rules as in ExportToExcel, using aVq, aVR
                        // and aVr.
                        if (PR.IncludeDetail)
                        {
                            if (Operators.CompareString(_rows.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) != 0)
                            {
                                Vwsh.Cells[StringTable.CachedString306() + seqNOL].Value = _rows.GetString(StringTable.CachedString369());



                                if ((double)(_rows.GetDecimal(StringTable.aVq())) >= 0.0)
                                {
                                    Vwsh.Cells[StringTable.CachedString323() + seqNOL].Value = _rows.GetDecimal(StringTable.aVq());
                                    Vwsh.Cells[StringTable.VQ() + seqNOL].Value = 0;
                                }
                                else
                                {
                                    Vwsh.Cells[StringTable.CachedString323() + seqNOL].Value = 0;
                                    Vwsh.Cells[StringTable.VQ() + seqNOL].Value = -(_rows.GetDecimal(StringTable.aVq()));
                                }

                                Vwsh.Cells[StringTable.Vq() + seqNOL].Value = _rows.GetDecimal(StringTable.aVR());

                                Vwsh.Cells[StringTable.Wk() + seqNOL].Value = -(_rows.GetDecimal(StringTable.aVr()));


                                {

                                    var withBlock1 = _ledger.ClassifyAccount(_rows.GetString(StringTable.CachedString849()));

                                    if (withBlock1 == LedgerBuilder.AccountCategory.Primary)
                                    {
                                        Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.aVx() + seqNOL;
                                        Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.aVY() + seqNOL;
                                    }
                                    else if (withBlock1 == LedgerBuilder.AccountCategory.Secondary)
                                    {
                                        Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.aVy() + seqNOL;
                                        Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.aVZ() + seqNOL;
                                    }
                                    else
                                    {

                                        Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.aVz() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avb() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avC();

                                        Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.aVz() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avc() + seqNOL + StringTable.Xx() + seqNOL + StringTable.avD() + seqNOL + StringTable.avd() + seqNOL + StringTable.avC();
                                    }
                                }

                                seqNOL = seqNOL + 1;
                            }
                        }



                        seqNOL = seqNOL + 1;
                        _rows.MoveNext();




                        if ((Expr3 != null))
                        {
                            if (Expr3.CancellationPending)
                            {
                                _ledger.SaveReport();
                                return false;
                            }
                            // Progress is 40 + round(position / count × 50), so 10 of 20 gives 65.
                            // A cancellation returns before epApp.Save, so the filled cells are
                            // not written to the file.
                            Expr3.ReportProgress(40 + (int)System.Math.Round(_rows.Position() / (double)_rows.Count() * 50.0));
                        }
                    }

                }



                // Borders are drawn while seqNOL still points one past the last blank row, so the
                // avI range ends at that blank row. With seqNOL 12 they run through row 11.
                ExcelCells.ApplyBorders(Vwsh, StringTable.avI() + (seqNOL - 1), OfficeOpenXml.Style.ExcelBorderStyle.Thin, true, true, true, true, true, false);

                ExcelCells.ApplyBorders(Vwsh, StringTable.avI() + (seqNOL - 1), OfficeOpenXml.Style.ExcelBorderStyle.Hair, false, false, false, false, false, true);
                // The last blank row becomes the total row, and its formulas sum through the row
                // before it.
                seqNOL = seqNOL - 1;


                Vwsh.Cells[StringTable.CachedString306() + seqNOL].Value = AppConfig.ReportFormat;
                Vwsh.Cells[StringTable.CachedString323() + seqNOL].Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avF() + (seqNOL - 1) + StringTable.xs();
                Vwsh.Cells[StringTable.VQ() + seqNOL].Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avf() + (seqNOL - 1) + StringTable.xs();
                Vwsh.Cells[StringTable.Vq() + seqNOL].Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avG() + (seqNOL - 1) + StringTable.xs();
                Vwsh.Cells[StringTable.Wk() + seqNOL].Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avg() + (seqNOL - 1) + StringTable.xs();
                Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avH() + (seqNOL - 1) + StringTable.xs();
                Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avh() + (seqNOL - 1) + StringTable.xs();


                // The total row gets thin borders with the second flag off, then a double border
                // with only that flag on.
                ExcelCells.ApplyBorders(Vwsh, StringTable.CachedString306() + seqNOL + StringTable.WQ() + seqNOL, OfficeOpenXml.Style.ExcelBorderStyle.Thin, true, false, true, true, true, true);
                ExcelCells.ApplyBorders(Vwsh, StringTable.CachedString306() + seqNOL + StringTable.WQ() + seqNOL, OfficeOpenXml.Style.ExcelBorderStyle.Double, false, true, false, false, false, false);



                //'Set Row Height & Font Weight
                Vwsh.Row(seqNOL).Height = 24.3;
                // The total row is made 24.3 points high and bold.
                Vwsh.Row(seqNOL).Style.Font.Bold = true;


                // Saves before either action, because both preview and print read the file from
                // disk.
                epApp.Save();



                //'Print or View

                if (PR.ReportAction == ProgressDialog.TaskKind.None)
                {

                    System.Diagnostics.Process.Start(SPT);

                    AppHelpers.LogEvent(SPT);
                }
                else if (PR.ReportAction == ProgressDialog.TaskKind.Idle)
                {

                    // Printing still uses Excel automation: the saved file is opened, its aVM
                    // sheet printed, then the workbook is closed and the file deleted before the
                    // session is closed.
                    var excelObj = new ProgressDialog.ExcelSession();
                    var excelApp = excelObj.ExcelApp;


                    var cbObj = excelApp.Workbooks.Open(SPT);

                    cbObj.Activate();
                    var cbsh = (Microsoft.Office.Interop.Excel.Worksheet)cbObj.Sheets[StringTable.aVM()];

                    cbsh.Activate();
                    cbsh.PrintOut();




                    cbObj.Close();

                    System.IO.File.Delete(SPT);

                    excelObj.Close2();

                }

            }




            // Progress 100 is reported before SaveReport here, the reverse of ExportToExcel's
            // order.
            if (Expr3 != null)
            {
                Expr3.ReportProgress(100);
            }

            _ledger.SaveReport();


            return true;
        }

        /// <summary>
        /// Summary exporter used by ExecuteReport and the Test button. Its template handling and
        /// layout match ExportToExcelPackage, but it is fed by PrepareSummaryData. For rows whose
        /// Kr flag is false, the balance columns show xM − aVO and aVq − aVQ instead of the plain
        /// totals. Any language code other than the two checked ones uses the GetBytes34 template.
        /// </summary>
        public bool ExportSummaryToExcelPackage(object Expr1, ProgressDialog Expr2 = null, System.ComponentModel.BackgroundWorker Expr3 = null)
        {

            ReportSettings PR = (ReportSettings)Expr1;
            string SPT = null;

            OfficeOpenXml.ExcelPackage epApp = null;

            OfficeOpenXml.ExcelWorkbook Vwb = null;

            // The early exits mirror ExportToExcelPackage's, with the summary Prepare method.
            if (!PrepareSummaryData(Expr1, Expr2, Expr3))
            {

                _ledger.SaveReport();
                return false;
            }
            else if (_rows.Count() == 0)
            {

                _ledger.SaveReport();
                return false;
            }

            // Two language codes have their own templates; the else branch covers every other
            // code.
            if (Operators.CompareString(PR.LanguageCode, StringTable.CachedString291(), false) == 0)
            {
                SPT = Utilities.SaveBytesToFile(AppResources.GetBytes35(), StringTable.LoadString609(), null);
            }
            else if (Operators.CompareString(PR.LanguageCode, StringTable.CachedString290(), false) == 0)
            {
                SPT = Utilities.SaveBytesToFile(AppResources.GetBytes36(), StringTable.LoadString609(), null);
            }
            else
            {
                SPT = Utilities.SaveBytesToFile(AppResources.GetBytes34(), StringTable.LoadString609(), null);
            }

            epApp = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(SPT));

            Vwb = epApp.Workbook;



            {

                OfficeOpenXml.ExcelWorksheet Vwsh = Vwb.Worksheets[StringTable.aVM()];

                Vwsh.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(PR.LanguageCode);


                if (_multiBranch)
                {
                    Vwsh.Cells[StringTable.VK()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVs(), PR.LanguageCode) + StringTable.LoadString443() + BranchListPanel.GetSelectionText() + StringTable.LoadString444();
                }
                else
                {
                    Vwsh.Cells[StringTable.VK()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVT(), PR.LanguageCode);
                }



                var FISCAL_PERIOD = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Vl(), PR.LanguageCode);

                FISCAL_PERIOD = (FISCAL_PERIOD.Replace(StringTable.VM(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false)));
                Vwsh.Cells[StringTable.WD()].Value = FISCAL_PERIOD;


                var RPT_TITLE = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVt(), PR.LanguageCode);

                RPT_TITLE = (RPT_TITLE.Replace(StringTable.xP(), DateHelper.FormatDate(DateHelper.ParseDate(PR.StartDate).AddDays(-1.0))));
                Vwsh.Cells[StringTable.Wf()].Value = RPT_TITLE;



                var RPT_DATE = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVU(), PR.LanguageCode);

                RPT_DATE = (RPT_DATE.Replace(StringTable.Wc(), DateHelper.FormatDateDefault(PR.EndDate)));
                Vwsh.Cells[StringTable.WI()].Value = RPT_DATE;


                Vwsh.Cells[StringTable.aVu()].Value = AppConfig.ReportFormat;

                Vwsh.Cells[StringTable.aVV()].Value = AppConfig.ReportFormat;

                Vwsh.Cells[StringTable.aVv()].Value = AppConfig.ReportFormat;

                Vwsh.Cells[StringTable.aVW()].Value = AppConfig.ReportFormat;

                Vwsh.Cells[StringTable.aVw()].Value = AppConfig.ReportFormat;

                Vwsh.Cells[StringTable.aVX()].Value = AppConfig.ReportFormat;


                _rows.MoveFirst();

                int seqNOL = 8;

                while (!_rows.IsEof())
                {

                    bool ifSkipRow = true;

                    // The keep test works on net amounts. When Kr is true, xM counts as it is;
                    // otherwise xM − aVO must be non-zero, and aVq is tested against aVQ the same
                    // way. The selected account's row is not kept for its own sake here. With Kr
                    // false, xM 200, aVO 200 and all other amounts zero, the row is skipped.
                    if (_rows.GetBoolean(StringTable.Kr()))
                    {
                        if ((double)(_rows.GetDecimal(StringTable.xM())) != 0)
                        {
                            ifSkipRow = false;
                        }
                    }
                    else if ((double)(_rows.GetDecimal(StringTable.xM()) - _rows.GetDecimal(StringTable.aVO())) != 0)
                    {
                        ifSkipRow = false;
                    }

                    if ((double)(_rows.GetDecimal(StringTable.aVo())) != 0)
                    {
                        ifSkipRow = false;
                    }

                    if ((double)(_rows.GetDecimal(StringTable.aVp())) != 0)
                    {
                        ifSkipRow = false;
                    }

                    if (_rows.GetBoolean(StringTable.Kr()))
                    {
                        if ((double)(_rows.GetDecimal(StringTable.aVq())) != 0)
                        {
                            ifSkipRow = false;
                        }
                    }
                    else if ((double)(_rows.GetDecimal(StringTable.aVq()) - _rows.GetDecimal(StringTable.aVQ())) != 0)
                    {
                        ifSkipRow = false;
                    }

                    if ((double)(_rows.GetDecimal(StringTable.aVR())) != 0)
                    {
                        ifSkipRow = false;
                    }

                    if ((double)(_rows.GetDecimal(StringTable.aVr())) != 0)
                    {
                        ifSkipRow = false;
                    }


                    if (ifSkipRow)
                    {
                        _rows.MoveNext();   // Skip to next row, and resume the loop


                    }
                    else
                    {
                        string ABClevelExpr1 = _rows.GetString(StringTable.CachedString849());
                        if (Operators.CompareString(ABClevelExpr1.Substring(0, 1), StringTable.wp(), false) != 0)
                        {

                            Vwsh.Cells[StringTable.CachedString238() + seqNOL].Value = _rows.GetString(StringTable.CachedString849());
                        }

                        Vwsh.Cells[StringTable.Vp() + seqNOL].Value = Utilities.SelectTextOrFallback(_rows.GetString(StringTable.lZ()), _rows.GetString(StringTable.lz()), PR.LanguageCode);


                        Vwsh.Cells[StringTable.CachedString306() + seqNOL].Value = AppConfig.ReportFormat;


                        // The balance split follows the same Kr rule. With Kr false, xM 500 and
                        // aVO 200 write 300 to CachedString323 and 0 to VQ; xM 100 and aVO 250
                        // write 0 and 150.
                        if (_rows.GetBoolean(StringTable.Kr()))
                        {

                            if ((double)(_rows.GetDecimal(StringTable.xM())) >= 0.0)
                            {
                                Vwsh.Cells[StringTable.CachedString323() + seqNOL].Value = _rows.GetDecimal(StringTable.xM());
                                Vwsh.Cells[StringTable.VQ() + seqNOL].Value = 0;
                            }
                            else
                            {
                                Vwsh.Cells[StringTable.CachedString323() + seqNOL].Value = 0;
                                Vwsh.Cells[StringTable.VQ() + seqNOL].Value = -(_rows.GetDecimal(StringTable.xM()));
                            }
                        }
                        else if ((double)(_rows.GetDecimal(StringTable.xM()) - _rows.GetDecimal(StringTable.aVO())) >= 0.0)
                        {
                            Vwsh.Cells[StringTable.CachedString323() + seqNOL].Value = _rows.GetDecimal(StringTable.xM()) - _rows.GetDecimal(StringTable.aVO());
                            Vwsh.Cells[StringTable.VQ() + seqNOL].Value = 0;
                        }
                        else
                        {
                            Vwsh.Cells[StringTable.CachedString323() + seqNOL].Value = 0;
                            Vwsh.Cells[StringTable.VQ() + seqNOL].Value = -(_rows.GetDecimal(StringTable.xM()) - _rows.GetDecimal(StringTable.aVO()));
                        }

                        Vwsh.Cells[StringTable.Vq() + seqNOL].Value = _rows.GetDecimal(StringTable.aVo());

                        Vwsh.Cells[StringTable.Wk() + seqNOL].Value = -(_rows.GetDecimal(StringTable.aVp()));



                        {

                            var withBlock = _ledger.ClassifyAccount(_rows.GetString(StringTable.CachedString849()));
                            if (withBlock == LedgerBuilder.AccountCategory.Primary)
                            {

                                Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.aVx() + seqNOL;
                                Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.aVY() + seqNOL;
                            }


                            else if (withBlock == LedgerBuilder.AccountCategory.Secondary)
                            {

                                Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.aVy() + seqNOL;
                                Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.aVZ() + seqNOL;
                            }
                            else
                            {

                                Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.aVz() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avb() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avC();

                                Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.aVz() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avc() + seqNOL + StringTable.Xx() + seqNOL + StringTable.avD() + seqNOL + StringTable.avd() + seqNOL + StringTable.avC();
                            }
                        }

                        seqNOL = seqNOL + 1;


                        if (PR.IncludeDetail)
                        {
                            if (Operators.CompareString(_rows.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) != 0)
                            {
                                Vwsh.Cells[StringTable.CachedString306() + seqNOL].Value = _rows.GetString(StringTable.CachedString369());


                                // Detail rows apply the same Kr rule to aVq and aVQ before the
                                // sign split.
                                if (_rows.GetBoolean(StringTable.Kr()))
                                {

                                    if ((double)(_rows.GetDecimal(StringTable.aVq())) >= 0.0)
                                    {
                                        Vwsh.Cells[StringTable.CachedString323() + seqNOL].Value = _rows.GetDecimal(StringTable.aVq());
                                        Vwsh.Cells[StringTable.VQ() + seqNOL].Value = 0;
                                    }
                                    else
                                    {
                                        Vwsh.Cells[StringTable.CachedString323() + seqNOL].Value = 0;
                                        Vwsh.Cells[StringTable.VQ() + seqNOL].Value = -(_rows.GetDecimal(StringTable.aVq()));
                                    }
                                }

                                else if ((double)(_rows.GetDecimal(StringTable.aVq()) - _rows.GetDecimal(StringTable.aVQ())) >= 0.0)
                                {

                                    Vwsh.Cells[StringTable.CachedString323() + seqNOL].Value = _rows.GetDecimal(StringTable.aVq()) - _rows.GetDecimal(StringTable.aVQ());
                                    Vwsh.Cells[StringTable.VQ() + seqNOL].Value = 0;
                                }
                                else
                                {
                                    Vwsh.Cells[StringTable.CachedString323() + seqNOL].Value = 0;
                                    Vwsh.Cells[StringTable.VQ() + seqNOL].Value = -(_rows.GetDecimal(StringTable.aVq()) - _rows.GetDecimal(StringTable.aVQ()));
                                }

                                Vwsh.Cells[StringTable.Vq() + seqNOL].Value = _rows.GetDecimal(StringTable.aVR());

                                Vwsh.Cells[StringTable.Wk() + seqNOL].Value = -(_rows.GetDecimal(StringTable.aVr()));


                                {

                                    var withBlock1 = _ledger.ClassifyAccount(_rows.GetString(StringTable.CachedString849()));

                                    if (withBlock1 == LedgerBuilder.AccountCategory.Primary)
                                    {
                                        Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.aVx() + seqNOL;
                                        Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.aVY() + seqNOL;
                                    }

                                    else if (withBlock1 == LedgerBuilder.AccountCategory.Secondary)
                                    {
                                        Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.aVy() + seqNOL;
                                        Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.aVZ() + seqNOL;
                                    }
                                    else
                                    {

                                        Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.aVz() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avb() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avC();

                                        Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.aVz() + seqNOL + StringTable.avA() + seqNOL + StringTable.ava() + seqNOL + StringTable.avB() + seqNOL + StringTable.avc() + seqNOL + StringTable.Xx() + seqNOL + StringTable.avD() + seqNOL + StringTable.avd() + seqNOL + StringTable.avC();
                                    }
                                }

                                seqNOL = seqNOL + 1;
                            }
                        }



                        seqNOL = seqNOL + 1;
                        _rows.MoveNext();




                        if ((Expr3 != null))
                        {
                            if (Expr3.CancellationPending)
                            {
                                _ledger.SaveReport();
                                return false;
                            }
                            // Same 40-to-90 progress scale as ExportToExcelPackage, and a
                            // cancellation likewise returns without saving the package.
                            Expr3.ReportProgress(40 + (int)System.Math.Round(_rows.Position() / (double)_rows.Count() * 50.0));
                        }
                    }

                }



                // seqNOL is decremented before the borders here. With seqNOL 12, the total row is
                // 11 and the avI border range ends at row 10.
                seqNOL = seqNOL - 1;

                ExcelCells.ApplyBorders(Vwsh, StringTable.avI() + (seqNOL - 1), OfficeOpenXml.Style.ExcelBorderStyle.Thin, true, true, true, true, true, false);

                ExcelCells.ApplyBorders(Vwsh, StringTable.avI() + (seqNOL - 1), OfficeOpenXml.Style.ExcelBorderStyle.Hair, false, false, false, false, false, true);



                Vwsh.Cells[StringTable.CachedString306() + seqNOL].Value = AppConfig.ReportFormat;
                Vwsh.Cells[StringTable.CachedString323() + seqNOL].Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avF() + (seqNOL - 1) + StringTable.xs();
                Vwsh.Cells[StringTable.VQ() + seqNOL].Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avf() + (seqNOL - 1) + StringTable.xs();
                Vwsh.Cells[StringTable.Vq() + seqNOL].Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avG() + (seqNOL - 1) + StringTable.xs();
                Vwsh.Cells[StringTable.Wk() + seqNOL].Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avg() + (seqNOL - 1) + StringTable.xs();
                Vwsh.Cells[StringTable.WL() + seqNOL].Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avH() + (seqNOL - 1) + StringTable.xs();
                Vwsh.Cells[StringTable.CachedString307() + seqNOL].Formula = StringTable.avE() + (seqNOL - 1) + StringTable.ave() + AppConfig.ReportFormat + StringTable.avh() + (seqNOL - 1) + StringTable.xs();


                ExcelCells.ApplyBorders(Vwsh, StringTable.CachedString306() + seqNOL + StringTable.WQ() + seqNOL, OfficeOpenXml.Style.ExcelBorderStyle.Thin, true, false, true, true, true, true);
                ExcelCells.ApplyBorders(Vwsh, StringTable.CachedString306() + seqNOL + StringTable.WQ() + seqNOL, OfficeOpenXml.Style.ExcelBorderStyle.Double, false, true, false, false, false, false);



                //'Set Row Height & Font Weight
                Vwsh.Row(seqNOL).Height = 24.3;
                Vwsh.Row(seqNOL).Style.Font.Bold = true;


                // Saved before either action reads the file from disk.
                epApp.Save();



                //'Print or View

                if (PR.ReportAction == ProgressDialog.TaskKind.None)
                {

                    System.Diagnostics.Process.Start(SPT);

                    AppHelpers.LogEvent(SPT);
                }
                else if (PR.ReportAction == ProgressDialog.TaskKind.Idle)
                {

                    var excelObj = new ProgressDialog.ExcelSession();
                    var excelApp = excelObj.ExcelApp;


                    var cbObj = excelApp.Workbooks.Open(SPT);

                    cbObj.Activate();
                    var cbsh = (Microsoft.Office.Interop.Excel.Worksheet)cbObj.Sheets[StringTable.aVM()];

                    cbsh.Activate();
                    cbsh.PrintOut();




                    cbObj.Close();

                    System.IO.File.Delete(SPT);

                    excelObj.Close2();

                }

            }




            if (Expr3 != null)
            {
                Expr3.ReportProgress(100);
            }

            _ledger.SaveReport();


            return true;
        }

        /// <summary>
        /// Returns each input to its start state. It clears the account fields and level, has both
        /// date boxes reapply their FillMode, sets the lists back to index 0 and the disclosure to
        /// 1, selects the default printer and focuses the account box. Setting SelectedIndex 0
        /// needs items in each list, so it has to run after Load has filled them. Branch checks are
        /// left as they are.
        /// </summary>
        private void ResetForm()
        {
            AcctCodeTextBox.Text = StringTable.GetText4();
            AcctNameTextBox.Text = StringTable.GetText4();

            // Clearing the level keeps an old account's level from reaching SelectedBranch in the
            // next run.
            _acctLevel = 0;

            // Each date box reapplies its designer FillMode: FirstDayOfWeek for the end box,
            // Custom for the start box, which Load gave a PresetText.
            StartDateBox.ApplyFillMode();
            EndDateBox.ApplyFillMode();

            ((System.Windows.Forms.ComboBox)FromFiscalDateComboBox).SelectedIndex = 0;
            DisclosureLevelUpDown.Value = 1;
            ((System.Windows.Forms.ComboBox)ForeignComboBox).SelectedIndex = 0;
            ((System.Windows.Forms.ComboBox)ConfirmStatusComboBox).SelectedIndex = 0;
            ((System.Windows.Forms.ComboBox)LanguageComboBox).SelectedIndex = 0;
            // The printer box is reset through a helper rather than by index, since its items are
            // sorted.
            AppHelpers.SelectDefaultPrinter(PrinterComboBox);
            AcctCodeTextBox.Focus();
        }

        /// <summary>
        /// Applies the same checks as ExecuteReport, then calls ExportSummaryToExcelPackage
        /// directly with no dialog and no worker, so progress and cancellation checks are skipped.
        /// Its first message box uses the xi key suffix where ExecuteReport uses VD.
        /// </summary>
        private void Button_Test_Click(object sender, EventArgs e)
        {
            ReportSettings MyParameter = BuildSettings();

            if (AcctCodeTextBox.Text.Length == 0)
            {
                string invalidValueTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xi(), StringTable.OM(), AppConfig.LastFileName);
                string invalidValue = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xi(), StringTable.xI(), AppConfig.LastFileName);
                MessageBox.Show(invalidValue, invalidValueTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else if (_multiBranch == true && BranchListPanel.CountChecked() == 0)
            {
                string invalidValueTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.OM(), AppConfig.LastFileName);
                string invalidValue = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.Vd(), AppConfig.LastFileName);
                MessageBox.Show(invalidValue, invalidValueTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // TaskKind.None makes the direct run take the view path and open the file.
                MyParameter.ReportAction = ProgressDialog.TaskKind.None;
                ExportSummaryToExcelPackage(MyParameter, null, null);
                ResetForm();
            }
        }

        private void Button_Search_Click(object sender, EventArgs e)
        {
            ShowAccountLookup(AcctCodeTextBox);
        }

        /// <summary>
        /// Opens the account lookup in Contains mode. On Cancel, focus returns with no selection.
        /// Otherwise the chosen account replaces the box text, and the CachedString245 key sequence
        /// is sent after focus returns.
        /// </summary>
        private void ShowAccountLookup(OverwriteTextBox target)
        {
            AccountLookupForm DialogBox = new AccountLookupForm(AccountLookupForm.LookupMode.Contains);

            if (DialogBox.ShowDialog() == DialogResult.Cancel)
            {

                DialogBox.Close();
                target.Focus();
                target.SelectionLength = 0;
            }
            else
            {
                // Replacing the text does not validate it; validation happens when focus leaves
                // the box.
                target.Text = DialogBox.GetSelectedAccount();

                DialogBox.Close();
                target.Focus();
                // SendKeys delivers keys to the focused control, so the Focus call above must come
                // first.
                SendKeys.Send(StringTable.CachedString245());
            }
        }


        /// <summary>
        /// Snapshots the form into a new ReportSettings. Nothing here validates, so callers check
        /// the account code and branches themselves, and ReportAction stays at its default for the
        /// caller to set.
        /// </summary>
        public ReportSettings BuildSettings()
        {
            var settings = new ReportSettings();



            settings.AcctCode = AcctCodeTextBox.Text;
            // SelectedBranch receives the level of the validated account, 0 when none has
            // validated.
            settings.SelectedBranch = _acctLevel;
            settings.StartDate = StartDateBox.IsoDate;

            settings.EndDate = EndDateBox.IsoDate;
            // Index 0 derives FiscalDate from the start date through GetFormattedDate, the helper
            // Load applies to today's date. Any other index reverses the date parts of the shown
            // item's text.
            if (((System.Windows.Forms.ComboBox)FromFiscalDateComboBox).SelectedIndex == 0)
            {
                settings.FiscalDate = AppHelpers.GetFormattedDate(StartDateBox.IsoDate);
            }
            else
            {
                settings.FiscalDate = DateHelper.ReverseDateParts(((System.Windows.Forms.ComboBox)FromFiscalDateComboBox).Text);
            }


            // The decimal is kept as it is; the Prepare methods convert it with Convert.ToInt32
            // before adding SelectedBranch.
            settings.DisclosureLevel = DisclosureLevelUpDown.Value;

            // Index 0 of the two items Load adds turns detail rows on; the other index turns them
            // off.
            if (((System.Windows.Forms.ComboBox)ForeignComboBox).SelectedIndex == 0)
            {
                settings.IncludeDetail = true;
            }
            else
            {
                settings.IncludeDetail = false;
            }

            // An index above 2 matches no case and leaves the ReportSettings default, which is the
            // same code as index 0.
            switch (((System.Windows.Forms.ComboBox)ConfirmStatusComboBox).SelectedIndex)
            {
                case 0:
                    settings.ConfirmStatusCode = StringTable.CachedString238();
                    break;
                case 1:
                    settings.ConfirmStatusCode = StringTable.CachedString306();
                    break;
                case 2:
                    settings.ConfirmStatusCode = StringTable.CachedString310();
                    break;
            }


            // GetModeLabelFor turns the list index into the code the exporters compare when
            // choosing templates and translations.
            settings.LanguageCode = AppHelpers.GetModeLabelFor(((System.Windows.Forms.ComboBox)LanguageComboBox).SelectedIndex, true);

            settings.PrinterName = ((System.Windows.Forms.ComboBox)PrinterComboBox).Text;

            return settings;
        }

        /// <summary>
        /// Character 27, the ASCII Escape character, typed in the account box opens the lookup.
        /// Handled keeps the key from reaching the box.
        /// </summary>
        private void TextBox_Key(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                ShowAccountLookup(AcctCodeTextBox);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks the typed code against StartupChecks.ClientInfo. An empty code clears the name
        /// and level and passes. A code with no rows, or one whose Ma field differs from
        /// CachedString306, shows an error and cancels, keeping focus here. Otherwise the name and
        /// level are filled from the record.
        /// </summary>
        private void TextBox_AcctCode_Validating(object sender, CancelEventArgs e)
        {
            if (AcctCodeTextBox.Text.Length == 0)
            {
                AcctNameTextBox.Text = StringTable.GetText4();
                _acctLevel = 0;
            }
            else
            {

                // Refresh loads the record for this code into the shared ClientInfo, which the
                // checks below read.
                StartupChecks.ClientInfo.Refresh(AcctCodeTextBox.Text);

                if (StartupChecks.ClientInfo.RowCount == 0)
                {

                    var tiRec = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xv(), StringTable.OM(), AppConfig.LastFileName);
                    var msgRec = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xv(), StringTable.uI(), AppConfig.LastFileName);
                    MessageBox.Show(msgRec, tiRec, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    e.Cancel = true;

                }
                else if (Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(StringTable.Ma()), StringTable.CachedString306(), false) != 0)
                {

                    var tiRec = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xv(), StringTable.OM(), AppConfig.LastFileName);
                    var msgRec = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xv(), StringTable.xW(), AppConfig.LastFileName);
                    MessageBox.Show(msgRec, tiRec, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    e.Cancel = true;
                }
                else
                {


                    // Uses the lz name when Translator.IsSupportedLanguage(GetText4()) is true and
                    // that name is not blank, and the lZ name otherwise.
                    if (Translator.IsSupportedLanguage(StringTable.GetText4()) && StartupChecks.ClientInfo.GetTextValue(StringTable.lz()).Trim().Length != 0)
                    {
                        AcctNameTextBox.Text = StartupChecks.ClientInfo.GetTextValue(StringTable.lz());
                    }

                    else
                    {
                        AcctNameTextBox.Text = StartupChecks.ClientInfo.GetTextValue(StringTable.lZ());
                    }


                    // The level read here becomes SelectedBranch and drives the field switches in
                    // both Prepare methods.
                    _acctLevel = System.Convert.ToInt32(StartupChecks.ClientInfo.GetIntValue(StringTable.MM()));


                }

            }
        }
        /// <summary>
        /// Plain holder passed as the object argument through ProgressDialog to the exporters. Its
        /// defaults are DisclosureLevel 1, IncludeDetail true, SelectedBranch 0, and a status code
        /// and language code equal to BuildSettings' index-0 status and ExportToExcel's first
        /// template check. BuildSettings overwrites every field except ReportAction, which
        /// ExecuteReport or Button_Test_Click sets.
        /// </summary>
        public class ReportSettings
        {
            private string _acctCode = StringTable.GetText4();
            private int _selectedBranch = 0;
            private string _startDate = StringTable.GetText4();

            private string _endDate = StringTable.GetText4();
            private string _fiscalDate = StringTable.GetText4();

            /// <summary>
            /// 1 matches the up-down's Minimum and its designer Value.
            /// </summary>
            private decimal _disclosureLevel = (decimal) 1.0D;
            private bool _includeDetail = true;

            private string _confirmStatusCode = StringTable.CachedString238();

            private string _languageCode = StringTable.CachedString320();

            private string _printerName = StringTable.GetText4();

            /// <summary>
            /// No initializer, so it holds the enum's default value until a caller sets it.
            /// </summary>
            private ProgressDialog.TaskKind _reportAction;




            public string AcctCode
            {
                get { return _acctCode; }
                set { _acctCode = value; }
            }

            /// <summary>
            /// The account level. The Prepare methods switch on it alone over 1..4 and, added to
            /// DisclosureLevel, over 2..5.
            /// </summary>
            public int SelectedBranch
            {
                get { return _selectedBranch; }
                set { _selectedBranch = value; }
            }

            public string StartDate
            {
                get { return _startDate; }
                set { _startDate = value; }
            }

            public string EndDate
            {
                get { return _endDate; }
                set { _endDate = value; }
            }


            public string FiscalDate
            {
                get { return _fiscalDate; }
                set { _fiscalDate = value; }
            }


            /// <summary>
            /// Decimal to match NumericUpDown.Value. With the up-down's bounds it holds whole
            /// numbers 1 to 4.
            /// </summary>
            public decimal DisclosureLevel
            {
                get { return _disclosureLevel; }
                set { _disclosureLevel = value; }
            }

            public bool IncludeDetail
            {
                get { return _includeDetail; }
                set { _includeDetail = value; }
            }


            public string ConfirmStatusCode
            {
                get { return _confirmStatusCode; }
                set { _confirmStatusCode = value; }
            }


            public string LanguageCode
            {
                get { return _languageCode; }
                set { _languageCode = value; }
            }


            public string PrinterName
            {
                get { return _printerName; }
                set { _printerName = value; }
            }


            /// <summary>
            /// The exporters compare it with TaskKind.None to view and TaskKind.Idle to print; any
            /// other value does neither.
            /// </summary>
            public ProgressDialog.TaskKind ReportAction
            {
                get { return _reportAction; }
                set { _reportAction = value; }
            }



        }
    }
}
