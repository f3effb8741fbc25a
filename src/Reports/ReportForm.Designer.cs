using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using App.Controls;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace Reports
{
    [DesignerGenerated]
    public partial class ReportForm : FileDropControl
    {
        //Required by the Windows Form Designer
        private IContainer components;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ResetButton")]
        private ScalingButton resetButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("PrintButton")]
        private ScalingButton printButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("LanguageComboBox")]
        private StyledComboBox languageComboBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("LanguageLabel")]
        private ScaledLabel languageLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("EndDateBox")]
        private DateTextBox endDateBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("EndDateLabel")]
        private ScaledLabel endDateLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("StartDateBox")]
        private DateTextBox startDateBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("StartDateLabel")]
        private ScaledLabel startDateLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("PrinterComboBox")]
        private StyledComboBox printerComboBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("PrinterLabel")]
        private ScaledLabel printerLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("TestButton")]
        private ScalingButton testButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("PreviewButton")]
        private ScalingButton previewButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("DisclosureLevelNumeric")]
        private ThemedNumericUpDown disclosureLevelNumeric;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("DisclosureLevelLabel")]
        private ScaledLabel disclosureLevelLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ConfirmStatusComboBox")]
        private StyledComboBox confirmStatusComboBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ConfirmStatusLabel")]
        private ScaledLabel confirmStatusLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("FromFiscalDateComboBox")]
        private StyledComboBox fromFiscalDateComboBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("FromFiscalDateLabel")]
        private ScaledLabel fromFiscalDateLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("SubsidiaryListLabel")]
        private ScaledLabel subsidiaryListLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("SubsidiaryPanel")]
        private SelectionForm subsidiaryPanel;

        [DebuggerNonUserCode()]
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

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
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
            this.DisclosureLevelNumeric = new ThemedNumericUpDown();
            this.DisclosureLevelLabel = new ScaledLabel();
            this.ConfirmStatusComboBox = new StyledComboBox();
            this.ConfirmStatusLabel = new ScaledLabel();
            this.FromFiscalDateComboBox = new StyledComboBox();
            this.FromFiscalDateLabel = new ScaledLabel();
            this.SubsidiaryListLabel = new ScaledLabel();
            this.SubsidiaryPanel = new SelectionForm();
            ((System.ComponentModel.ISupportInitialize)this.DisclosureLevelNumeric).BeginInit();
            this.SuspendLayout();
            // 
            // ResetButton
            // 
            this.ResetButton.Armed = true;
            this.ResetButton.ScalingEnabled = true;
            this.ResetButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(136));
            this.ResetButton.Location = new System.Drawing.Point(11, 591);
            this.ResetButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.ResetButton.Name = StringTable.CachedString2154();
            this.ResetButton.LeftOffset = 0;
            this.ResetButton.WidthOffset = 0;
            this.ResetButton.Size = new System.Drawing.Size(110, 24);
            this.ResetButton.TabIndex = 190;
            this.ResetButton.TabStop = false;
            this.ResetButton.Text = StringTable.CachedString2155();
            this.ResetButton.ToolTipText = StringTable.GetText4();
            this.ResetButton.UseVisualStyleBackColor = true;
            // 
            // PrintButton
            // 
            this.PrintButton.Armed = true;
            this.PrintButton.ScalingEnabled = true;
            this.PrintButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(136));
            this.PrintButton.Location = new System.Drawing.Point(239, 591);
            this.PrintButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.PrintButton.Name = StringTable.CachedString2156();
            this.PrintButton.LeftOffset = 0;
            this.PrintButton.WidthOffset = 0;
            this.PrintButton.Size = new System.Drawing.Size(110, 24);
            this.PrintButton.TabIndex = 189;
            this.PrintButton.TabStop = false;
            this.PrintButton.Text = StringTable.CachedString2157();
            this.PrintButton.ToolTipText = StringTable.GetText4();
            this.PrintButton.UseVisualStyleBackColor = true;
            // 
            // LanguageComboBox
            // 
            this.LanguageComboBox.SetEnabled(true);
            this.LanguageComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.LanguageComboBox.SetNormalBackColor(System.Drawing.SystemColors.Window);
            this.LanguageComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.LanguageComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.LanguageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LanguageComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.LanguageComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LanguageComboBox.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            this.LanguageComboBox.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.LanguageComboBox.FormattingEnabled = true;
            this.LanguageComboBox.SetOwnerDrawEnabled(false);
            this.LanguageComboBox.Location = new System.Drawing.Point(175, 203);
            this.LanguageComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.LanguageComboBox.Name = StringTable.CachedString2158();
            this.LanguageComboBox.SetLeftOffset(0);
            this.LanguageComboBox.SetWidthOffset(0);
            this.LanguageComboBox.Size = new System.Drawing.Size(146, 26);
            this.LanguageComboBox.TabIndex = 208;
            this.LanguageComboBox.SetStoredText(StringTable.GetText4());
            // 
            // LanguageLabel
            // 
            this.LanguageLabel.SetAppendTitleSuffix(true);
            this.LanguageLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.LanguageLabel.Location = new System.Drawing.Point(11, 206);
            this.LanguageLabel.Margin = new System.Windows.Forms.Padding(2);
            this.LanguageLabel.Name = StringTable.CachedString2159();
            this.LanguageLabel.SetLeftOffset(0);
            this.LanguageLabel.SetWidthOffset(0);
            this.LanguageLabel.Size = new System.Drawing.Size(160, 22);
            this.LanguageLabel.TabIndex = 207;
            this.LanguageLabel.Text = StringTable.CachedString2160();
            this.LanguageLabel.SetHintText(StringTable.GetText4());
            // 
            // EndDateBox
            // 
            this.EndDateBox.UseDateMask = false;
            this.EndDateBox.ControlEnabled = true;
            this.EndDateBox.BackColor = System.Drawing.SystemColors.Window;
            this.EndDateBox.EnabledBackColor = System.Drawing.SystemColors.Window;
            this.EndDateBox.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
            this.EndDateBox.FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
            this.EndDateBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.EndDateBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EndDateBox.EnabledForeColor = System.Drawing.SystemColors.WindowText;
            this.EndDateBox.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.EndDateBox.DateValue = new System.DateTime(0L);
            this.EndDateBox.SelectOnEnter = false;
            this.EndDateBox.Location = new System.Drawing.Point(175, 48);
            this.EndDateBox.Margin = new System.Windows.Forms.Padding(2);
            this.EndDateBox.MaxLength = 10;
            this.EndDateBox.Name = StringTable.CachedString2444();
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
            this.EndDateLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.EndDateLabel.Location = new System.Drawing.Point(11, 51);
            this.EndDateLabel.Margin = new System.Windows.Forms.Padding(2);
            this.EndDateLabel.Name = StringTable.CachedString2445();
            this.EndDateLabel.SetLeftOffset(0);
            this.EndDateLabel.SetWidthOffset(0);
            this.EndDateLabel.Size = new System.Drawing.Size(157, 22);
            this.EndDateLabel.TabIndex = 199;
            this.EndDateLabel.Text = StringTable.CachedString2446();
            this.EndDateLabel.SetHintText(StringTable.GetText4());
            // 
            // StartDateBox
            // 
            this.StartDateBox.UseDateMask = false;
            this.StartDateBox.ControlEnabled = true;
            this.StartDateBox.BackColor = System.Drawing.SystemColors.Window;
            this.StartDateBox.EnabledBackColor = System.Drawing.SystemColors.Window;
            this.StartDateBox.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
            this.StartDateBox.FillMode = DateTextBox.DatePreset.Custom;
            this.StartDateBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.StartDateBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.StartDateBox.EnabledForeColor = System.Drawing.SystemColors.WindowText;
            this.StartDateBox.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.StartDateBox.DateValue = new System.DateTime(0L);
            this.StartDateBox.SelectOnEnter = false;
            this.StartDateBox.Location = new System.Drawing.Point(175, 22);
            this.StartDateBox.Margin = new System.Windows.Forms.Padding(2);
            this.StartDateBox.MaxLength = 10;
            this.StartDateBox.Name = StringTable.CachedString2447();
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
            this.StartDateLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.StartDateLabel.Location = new System.Drawing.Point(11, 25);
            this.StartDateLabel.Margin = new System.Windows.Forms.Padding(2);
            this.StartDateLabel.Name = StringTable.CachedString2448();
            this.StartDateLabel.SetLeftOffset(0);
            this.StartDateLabel.SetWidthOffset(0);
            this.StartDateLabel.Size = new System.Drawing.Size(157, 22);
            this.StartDateLabel.TabIndex = 197;
            this.StartDateLabel.Text = StringTable.CachedString2449();
            this.StartDateLabel.SetHintText(StringTable.GetText4());
            // 
            // PrinterComboBox
            // 
            this.PrinterComboBox.SetEnabled(true);
            this.PrinterComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.PrinterComboBox.SetNormalBackColor(System.Drawing.SystemColors.Window);
            this.PrinterComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.PrinterComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.PrinterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrinterComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.PrinterComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PrinterComboBox.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            this.PrinterComboBox.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.PrinterComboBox.FormattingEnabled = true;
            this.PrinterComboBox.SetOwnerDrawEnabled(false);
            this.PrinterComboBox.Location = new System.Drawing.Point(175, 233);
            this.PrinterComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.PrinterComboBox.Name = StringTable.CachedString2173();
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
            this.PrinterLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.PrinterLabel.Location = new System.Drawing.Point(11, 236);
            this.PrinterLabel.Margin = new System.Windows.Forms.Padding(2);
            this.PrinterLabel.Name = StringTable.CachedString2174();
            this.PrinterLabel.SetLeftOffset(0);
            this.PrinterLabel.SetWidthOffset(0);
            this.PrinterLabel.Size = new System.Drawing.Size(160, 22);
            this.PrinterLabel.TabIndex = 209;
            this.PrinterLabel.Text = StringTable.CachedString2175();
            this.PrinterLabel.SetHintText(StringTable.GetText4());
            // 
            // TestButton
            // 
            this.TestButton.Armed = true;
            this.TestButton.ScalingEnabled = true;
            this.TestButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(136));
            this.TestButton.Location = new System.Drawing.Point(353, 591);
            this.TestButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.TestButton.Name = StringTable.CachedString2187();
            this.TestButton.LeftOffset = 0;
            this.TestButton.WidthOffset = 0;
            this.TestButton.Size = new System.Drawing.Size(110, 24);
            this.TestButton.TabIndex = 217;
            this.TestButton.TabStop = false;
            this.TestButton.Text = StringTable.CachedString2188();
            this.TestButton.ToolTipText = StringTable.GetText4();
            this.TestButton.UseVisualStyleBackColor = true;
            // 
            // PreviewButton
            // 
            this.PreviewButton.Armed = true;
            this.PreviewButton.ScalingEnabled = true;
            this.PreviewButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(136));
            this.PreviewButton.Location = new System.Drawing.Point(125, 591);
            this.PreviewButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.PreviewButton.Name = StringTable.CachedString2176();
            this.PreviewButton.LeftOffset = 0;
            this.PreviewButton.WidthOffset = 0;
            this.PreviewButton.Size = new System.Drawing.Size(110, 24);
            this.PreviewButton.TabIndex = 218;
            this.PreviewButton.TabStop = false;
            this.PreviewButton.Text = StringTable.CachedString2177();
            this.PreviewButton.ToolTipText = StringTable.GetText4();
            this.PreviewButton.UseVisualStyleBackColor = true;
            // 
            // DisclosureLevelNumeric
            // 
            this.DisclosureLevelNumeric.WriteEnabledState(true);
            this.DisclosureLevelNumeric.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.DisclosureLevelNumeric.WriteEnabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            this.DisclosureLevelNumeric.WriteDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.DisclosureLevelNumeric.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.DisclosureLevelNumeric.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DisclosureLevelNumeric.WriteEnabledForeColor(System.Drawing.SystemColors.WindowText);
            this.DisclosureLevelNumeric.WriteDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.DisclosureLevelNumeric.WriteColorsCustomized(false);
            this.DisclosureLevelNumeric.Location = new System.Drawing.Point(175, 124);
            this.DisclosureLevelNumeric.Margin = new System.Windows.Forms.Padding(2);
            this.DisclosureLevelNumeric.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.DisclosureLevelNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DisclosureLevelNumeric.Name = StringTable.CachedString2450();
            this.DisclosureLevelNumeric.ReadOnly = true;
            this.DisclosureLevelNumeric.WriteStoredOffsetX(0);
            this.DisclosureLevelNumeric.WriteStoredOffsetY(0);
            this.DisclosureLevelNumeric.Size = new System.Drawing.Size(60, 25);
            this.DisclosureLevelNumeric.TabIndex = 248;
            this.DisclosureLevelNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DisclosureLevelNumeric.WriteTag(StringTable.GetText4());
            this.DisclosureLevelNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DisclosureLevelLabel
            // 
            this.DisclosureLevelLabel.SetAppendTitleSuffix(true);
            this.DisclosureLevelLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.DisclosureLevelLabel.Location = new System.Drawing.Point(11, 127);
            this.DisclosureLevelLabel.Margin = new System.Windows.Forms.Padding(2);
            this.DisclosureLevelLabel.Name = StringTable.CachedString2451();
            this.DisclosureLevelLabel.SetLeftOffset(0);
            this.DisclosureLevelLabel.SetWidthOffset(0);
            this.DisclosureLevelLabel.Size = new System.Drawing.Size(157, 22);
            this.DisclosureLevelLabel.TabIndex = 247;
            this.DisclosureLevelLabel.Text = StringTable.CachedString2452();
            this.DisclosureLevelLabel.SetHintText(StringTable.GetText4());
            // 
            // ConfirmStatusComboBox
            // 
            this.ConfirmStatusComboBox.SetEnabled(true);
            this.ConfirmStatusComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.ConfirmStatusComboBox.SetNormalBackColor(System.Drawing.SystemColors.Window);
            this.ConfirmStatusComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.ConfirmStatusComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ConfirmStatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConfirmStatusComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ConfirmStatusComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ConfirmStatusComboBox.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            this.ConfirmStatusComboBox.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.ConfirmStatusComboBox.FormattingEnabled = true;
            this.ConfirmStatusComboBox.SetOwnerDrawEnabled(false);
            this.ConfirmStatusComboBox.Location = new System.Drawing.Point(175, 163);
            this.ConfirmStatusComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.ConfirmStatusComboBox.Name = StringTable.CachedString2453();
            this.ConfirmStatusComboBox.SetLeftOffset(0);
            this.ConfirmStatusComboBox.SetWidthOffset(0);
            this.ConfirmStatusComboBox.Size = new System.Drawing.Size(146, 26);
            this.ConfirmStatusComboBox.TabIndex = 250;
            this.ConfirmStatusComboBox.SetStoredText(StringTable.GetText4());
            // 
            // ConfirmStatusLabel
            // 
            this.ConfirmStatusLabel.SetAppendTitleSuffix(true);
            this.ConfirmStatusLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ConfirmStatusLabel.Location = new System.Drawing.Point(11, 166);
            this.ConfirmStatusLabel.Margin = new System.Windows.Forms.Padding(2);
            this.ConfirmStatusLabel.Name = StringTable.GetString2454();
            this.ConfirmStatusLabel.SetLeftOffset(0);
            this.ConfirmStatusLabel.SetWidthOffset(0);
            this.ConfirmStatusLabel.Size = new System.Drawing.Size(160, 22);
            this.ConfirmStatusLabel.TabIndex = 249;
            this.ConfirmStatusLabel.Text = StringTable.GetString2455();
            this.ConfirmStatusLabel.SetHintText(StringTable.GetText4());
            // 
            // FromFiscalDateComboBox
            // 
            this.FromFiscalDateComboBox.SetEnabled(true);
            this.FromFiscalDateComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.FromFiscalDateComboBox.SetNormalBackColor(System.Drawing.SystemColors.Window);
            this.FromFiscalDateComboBox.SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.FromFiscalDateComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.FromFiscalDateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FromFiscalDateComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.FromFiscalDateComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FromFiscalDateComboBox.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            this.FromFiscalDateComboBox.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.FromFiscalDateComboBox.FormattingEnabled = true;
            this.FromFiscalDateComboBox.SetOwnerDrawEnabled(false);
            this.FromFiscalDateComboBox.Location = new System.Drawing.Point(175, 84);
            this.FromFiscalDateComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.FromFiscalDateComboBox.Name = StringTable.GetString2456();
            this.FromFiscalDateComboBox.SetLeftOffset(0);
            this.FromFiscalDateComboBox.SetWidthOffset(0);
            this.FromFiscalDateComboBox.Size = new System.Drawing.Size(146, 26);
            this.FromFiscalDateComboBox.TabIndex = 252;
            this.FromFiscalDateComboBox.SetStoredText(StringTable.GetText4());
            // 
            // FromFiscalDateLabel
            // 
            this.FromFiscalDateLabel.SetAppendTitleSuffix(true);
            this.FromFiscalDateLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.FromFiscalDateLabel.Location = new System.Drawing.Point(11, 87);
            this.FromFiscalDateLabel.Margin = new System.Windows.Forms.Padding(2);
            this.FromFiscalDateLabel.Name = StringTable.GetString2457();
            this.FromFiscalDateLabel.SetLeftOffset(0);
            this.FromFiscalDateLabel.SetWidthOffset(0);
            this.FromFiscalDateLabel.Size = new System.Drawing.Size(160, 22);
            this.FromFiscalDateLabel.TabIndex = 251;
            this.FromFiscalDateLabel.Text = StringTable.GetString2458();
            this.FromFiscalDateLabel.SetHintText(StringTable.GetText4());
            // 
            // SubsidiaryListLabel
            // 
            this.SubsidiaryListLabel.SetAppendTitleSuffix(true);
            this.SubsidiaryListLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.SubsidiaryListLabel.Location = new System.Drawing.Point(563, 25);
            this.SubsidiaryListLabel.Margin = new System.Windows.Forms.Padding(2);
            this.SubsidiaryListLabel.Name = StringTable.Bae();
            this.SubsidiaryListLabel.SetLeftOffset(0);
            this.SubsidiaryListLabel.SetWidthOffset(0);
            this.SubsidiaryListLabel.Size = new System.Drawing.Size(220, 22);
            this.SubsidiaryListLabel.TabIndex = 256;
            this.SubsidiaryListLabel.Text = StringTable.BaF();
            this.SubsidiaryListLabel.SetHintText(StringTable.GetText4());
            // 
            // SubsidiaryPanel
            // 
            ((ThemedPanel)this.SubsidiaryPanel).WriteEnabledState(true);
            this.SubsidiaryPanel.AutoScroll = true;
            this.SubsidiaryPanel.BackColor = System.Drawing.SystemColors.Window;
            ((ThemedPanel)this.SubsidiaryPanel).WriteEnabledBackColor(System.Drawing.SystemColors.Window);
            this.SubsidiaryPanel.WriteDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.SubsidiaryPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SubsidiaryPanel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.SubsidiaryPanel.Location = new System.Drawing.Point(563, 51);
            this.SubsidiaryPanel.Margin = new System.Windows.Forms.Padding(2);
            this.SubsidiaryPanel.Name = StringTable.Baf();
            this.SubsidiaryPanel.WriteStoredMarginY(0);
            this.SubsidiaryPanel.WriteStoredMarginZ(200);
            this.SubsidiaryPanel.Size = new System.Drawing.Size(647, 535);
            this.SubsidiaryPanel.TabIndex = 255;
            // 
            // ReportForm
            // 
            this.Controls.Add(this.SubsidiaryListLabel);
            this.Controls.Add(this.SubsidiaryPanel);
            this.Controls.Add(this.FromFiscalDateComboBox);
            this.Controls.Add(this.FromFiscalDateLabel);
            this.Controls.Add(this.ConfirmStatusComboBox);
            this.Controls.Add(this.ConfirmStatusLabel);
            this.Controls.Add(this.DisclosureLevelNumeric);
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
            this.Name = StringTable.BaZ();
            this.Padding = new System.Windows.Forms.Padding(9);
            base.WriteStoredOffsetY(200);
            this.Size = new System.Drawing.Size(1232, 626);
            ((System.ComponentModel.ISupportInitialize)this.DisclosureLevelNumeric).EndInit();
            this.ResumeLayout(false);
        }

        internal virtual ScalingButton ResetButton
        {
            get
            {
                return this.resetButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.EventHandler(this.ResetButton_Click);
                var current = this.resetButton;
                if (current != null)
                {
                    current.Click -= handler;
                }
                this.resetButton = value;
                current = this.resetButton;
                if (current != null)
                {
                    current.Click += handler;
                }
            }
        }

        internal virtual ScalingButton PrintButton
        {
            get
            {
                return this.printButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.EventHandler(this.PrintButton_Click);
                var current = this.printButton;
                if (current != null)
                {
                    current.Click -= handler;
                }
                this.printButton = value;
                current = this.printButton;
                if (current != null)
                {
                    current.Click += handler;
                }
            }
        }

        internal virtual StyledComboBox LanguageComboBox
        {
            get
            {
                return this.languageComboBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.languageComboBox = value;
            }
        }

        internal virtual ScaledLabel LanguageLabel
        {
            get
            {
                return this.languageLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.languageLabel = value;
            }
        }

        internal virtual DateTextBox EndDateBox
        {
            get
            {
                return this.endDateBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.ComponentModel.CancelEventHandler(this.EndDateBox_Validating);
                var current = this.endDateBox;
                if (current != null)
                {
                    current.Validating -= handler;
                }
                this.endDateBox = value;
                current = this.endDateBox;
                if (current != null)
                {
                    current.Validating += handler;
                }
            }
        }

        internal virtual ScaledLabel EndDateLabel
        {
            get
            {
                return this.endDateLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.endDateLabel = value;
            }
        }

        internal virtual DateTextBox StartDateBox
        {
            get
            {
                return this.startDateBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.EventHandler(this.StartDateBox_Validated);
                var current = this.startDateBox;
                if (current != null)
                {
                    current.Validated -= handler;
                }
                this.startDateBox = value;
                current = this.startDateBox;
                if (current != null)
                {
                    current.Validated += handler;
                }
            }
        }

        internal virtual ScaledLabel StartDateLabel
        {
            get
            {
                return this.startDateLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.startDateLabel = value;
            }
        }

        internal virtual StyledComboBox PrinterComboBox
        {
            get
            {
                return this.printerComboBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.printerComboBox = value;
            }
        }

        internal virtual ScaledLabel PrinterLabel
        {
            get
            {
                return this.printerLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.printerLabel = value;
            }
        }

        internal virtual ScalingButton TestButton
        {
            get
            {
                return this.testButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.EventHandler(this.TestButton_Click);
                var current = this.testButton;
                if (current != null)
                {
                    current.Click -= handler;
                }
                this.testButton = value;
                current = this.testButton;
                if (current != null)
                {
                    current.Click += handler;
                }
            }
        }

        internal virtual ScalingButton PreviewButton
        {
            get
            {
                return this.previewButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.EventHandler(this.PreviewButton_Click);
                var current = this.previewButton;
                if (current != null)
                {
                    current.Click -= handler;
                }
                this.previewButton = value;
                current = this.previewButton;
                if (current != null)
                {
                    current.Click += handler;
                }
            }
        }

        internal virtual ThemedNumericUpDown DisclosureLevelNumeric
        {
            get
            {
                return this.disclosureLevelNumeric;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.disclosureLevelNumeric = value;
            }
        }

        internal virtual ScaledLabel DisclosureLevelLabel
        {
            get
            {
                return this.disclosureLevelLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.disclosureLevelLabel = value;
            }
        }

        internal virtual StyledComboBox ConfirmStatusComboBox
        {
            get
            {
                return this.confirmStatusComboBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.confirmStatusComboBox = value;
            }
        }

        internal virtual ScaledLabel ConfirmStatusLabel
        {
            get
            {
                return this.confirmStatusLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.confirmStatusLabel = value;
            }
        }

        internal virtual StyledComboBox FromFiscalDateComboBox
        {
            get
            {
                return this.fromFiscalDateComboBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.fromFiscalDateComboBox = value;
            }
        }

        internal virtual ScaledLabel FromFiscalDateLabel
        {
            get
            {
                return this.fromFiscalDateLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.fromFiscalDateLabel = value;
            }
        }

        internal virtual ScaledLabel SubsidiaryListLabel
        {
            get
            {
                return this.subsidiaryListLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.subsidiaryListLabel = value;
            }
        }

        internal virtual SelectionForm SubsidiaryPanel
        {
            get
            {
                return this.subsidiaryPanel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.subsidiaryPanel = value;
            }
        }

        private const string BalanceSheetName = "BalanceSheet";
        private const string ManufacturingName = "Manufacturing";
        private const string ProfitAndLossName = "ProfitAndLoss";
        private const int BalanceSheetIndex = 0, ManufacturingIndex = 1, ProfitAndLossIndex = 2;
    }
}
