using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Localization;
using Reports2;

namespace Branches
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public class ReportForm2 : FileDropControl
	{
		private System.ComponentModel.IContainer components;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Button_Reset")]
		private ScalingButton _Button_Reset;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Button_Print")]
		private ScalingButton _Button_Print;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("ComboBox_Language")]
		private StyledComboBox _ComboBox_Language;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_Language")]
		private ScaledLabel _Label_Language;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("DateBox_EndDate")]
		private DateTextBox _DateBox_EndDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_EndDate")]
		private ScaledLabel _Label_EndDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("DateBox_StartDate")]
		private DateTextBox _DateBox_StartDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_StartDate")]
		private ScaledLabel _Label_StartDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("ComboBox_Printer")]
		private StyledComboBox _ComboBox_Printer;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_Printer")]
		private ScaledLabel _Label_Printer;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Button_Test")]
		private ScalingButton _Button_Test;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Button_Preview")]
		private ScalingButton _Button_Preview;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("NumericUpDown_DisclosureLevel")]
		private ThemedNumericUpDown _NumericUpDown_DisclosureLevel;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_DisclosureLevel")]
		private ScaledLabel _Label_DisclosureLevel;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("ComboBox_ConfirmStatus")]
		private StyledComboBox _ComboBox_ConfirmStatus;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_ConfirmStatus")]
		private ScaledLabel _Label_ConfirmStatus;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("ComboBox_FromFiscalDate")]
		private StyledComboBox _ComboBox_FromFiscalDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_FromFiscalDate")]
		private ScaledLabel _Label_FromFiscalDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Button_SearchAcctCode")]
		private ScalingButton _Button_SearchAcctCode;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("TextBox_AcctCode")]
		private OverwriteTextBox _TextBox_AcctCode;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_AcctCode")]
		private ScaledLabel _Label_AcctCode;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("TextBox_AcctName")]
		private OverwriteTextBox _TextBox_AcctName;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_AcctName")]
		private ScaledLabel _Label_AcctName;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Panel_BranchList")]
		private BranchCheckListForm _Panel_BranchList;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_BranchList")]
		private ScaledLabel _Label_BranchList;
		
		private CustomTabPage tabPage;
		
		private LedgerBuilder ledgerBuilder;
		
		private RowCursor reportRows;
		
		private string currentDate;
		
		private int accountLevel;
		
		private string accountFilter;
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				bool hasComponents;
				
				if (disposing)
				{
					hasComponents = components != null;
				}
				else
				{
					hasComponents = false;
				}
				
				bool disposeComponents = hasComponents;
				
				if (disposeComponents)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SetResetButton(new ScalingButton());
			this.SetPrintButton(new ScalingButton());
			this.SetLanguageCombo(new StyledComboBox());
			this.SetLanguageLabel(new ScaledLabel());
			this.SetEndDateBox(new DateTextBox());
			this.SetEndDateLabel(new ScaledLabel());
			this.SetStartDateBox(new DateTextBox());
			this.SetStartDateLabel(new ScaledLabel());
			this.SetPrinterCombo(new StyledComboBox());
			this.SetPrinterLabel(new ScaledLabel());
			this.SetTestButton(new ScalingButton());
			this.SetPreviewButton(new ScalingButton());
			this.SetDisclosureLevelBox(new ThemedNumericUpDown());
			this.SetDisclosureLevelLabel(new ScaledLabel());
			this.SetConfirmStatusCombo(new StyledComboBox());
			SetConfirmStatusLabel(new ScaledLabel());
			this.SetFromFiscalDateCombo(new StyledComboBox());
			SetFromFiscalDateLabel(new ScaledLabel());
			this.SetSearchButton(new ScalingButton());
			this.SetAcctCodeBox(new OverwriteTextBox());
			SetAcctCodeLabel(new ScaledLabel());
			this.SetAcctNameBox(new OverwriteTextBox());
			SetAcctNameLabel(new ScaledLabel());
			this.SetBranchPanel(new BranchCheckListForm());
			SetBranchLabel(new ScaledLabel());
			((System.ComponentModel.ISupportInitialize)GetDisclosureLevelBox()).BeginInit();
			this.SuspendLayout();
			// 
			// Button_Reset
			// 
			GetResetButton().Armed = true;
			GetResetButton().ScalingEnabled = true;
			GetResetButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			GetResetButton().Location = new System.Drawing.Point(11, 591);
			GetResetButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			GetResetButton().Name = StringTable.GetText2154();
			GetResetButton().LeftOffset = 0;
			GetResetButton().WidthOffset = 0;
			GetResetButton().Size = new System.Drawing.Size(110, 24);
			GetResetButton().TabIndex = 190;
			GetResetButton().TabStop = false;
			GetResetButton().Text = StringTable.GetText2155();
			GetResetButton().ToolTipText = StringTable.GetText4();
			GetResetButton().UseVisualStyleBackColor = true;
			// 
			// Button_Print
			// 
			GetPrintButton().Armed = true;
			GetPrintButton().ScalingEnabled = true;
			GetPrintButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			GetPrintButton().Location = new System.Drawing.Point(239, 591);
			GetPrintButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			GetPrintButton().Name = StringTable.GetText2156();
			GetPrintButton().LeftOffset = 0;
			GetPrintButton().WidthOffset = 0;
			GetPrintButton().Size = new System.Drawing.Size(110, 24);
			GetPrintButton().TabIndex = 189;
			GetPrintButton().TabStop = false;
			GetPrintButton().Text = StringTable.GetText2157();
			GetPrintButton().ToolTipText = StringTable.GetText4();
			GetPrintButton().UseVisualStyleBackColor = true;
			// 
			// ComboBox_Language
			// 
			GetLanguageCombo().SetEnabled(true);
			GetLanguageCombo().BackColor = System.Drawing.SystemColors.Window;
			GetLanguageCombo().SetNormalBackColor(System.Drawing.SystemColors.Window);
			GetLanguageCombo().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			GetLanguageCombo().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			GetLanguageCombo().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			GetLanguageCombo().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetLanguageCombo().ForeColor = System.Drawing.SystemColors.WindowText;
			GetLanguageCombo().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			GetLanguageCombo().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			GetLanguageCombo().FormattingEnabled = true;
			GetLanguageCombo().SetOwnerDrawEnabled(false);
			GetLanguageCombo().Location = new System.Drawing.Point(175, 265);
			GetLanguageCombo().Margin = new System.Windows.Forms.Padding(2);
			GetLanguageCombo().Name = StringTable.GetText2158();
			GetLanguageCombo().SetLeftOffset(0);
			GetLanguageCombo().SetWidthOffset(0);
			GetLanguageCombo().Size = new System.Drawing.Size(146, 26);
			GetLanguageCombo().TabIndex = 208;
			GetLanguageCombo().SetStoredText(StringTable.GetText4());
			// 
			// Label_Language
			// 
			GetLanguageLabel().SetAppendTitleSuffix(true);
			GetLanguageLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetLanguageLabel().Location = new System.Drawing.Point(11, 268);
			GetLanguageLabel().Margin = new System.Windows.Forms.Padding(2);
			GetLanguageLabel().Name = StringTable.GetText2159();
			GetLanguageLabel().SetLeftOffset(0);
			GetLanguageLabel().SetWidthOffset(0);
			GetLanguageLabel().Size = new System.Drawing.Size(160, 22);
			GetLanguageLabel().TabIndex = 207;
			GetLanguageLabel().Text = StringTable.GetText2160();
			GetLanguageLabel().SetHintText(StringTable.GetText4());
			// 
			// DateBox_EndDate
			// 
			GetEndDateBox().UseDateMask = false;
			GetEndDateBox().ControlEnabled = true;
			GetEndDateBox().BackColor = System.Drawing.SystemColors.Window;
			GetEndDateBox().EnabledBackColor = System.Drawing.SystemColors.Window;
			GetEndDateBox().DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
			GetEndDateBox().FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
			GetEndDateBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetEndDateBox().ForeColor = System.Drawing.SystemColors.WindowText;
			GetEndDateBox().EnabledForeColor = System.Drawing.SystemColors.WindowText;
			GetEndDateBox().DisabledForeColor = System.Drawing.SystemColors.WindowText;
			GetEndDateBox().DateValue = new System.DateTime(((long)(0)));
			GetEndDateBox().SelectOnEnter = false;
			GetEndDateBox().Location = new System.Drawing.Point(175, 110);
			GetEndDateBox().Margin = new System.Windows.Forms.Padding(2);
			GetEndDateBox().MaxLength = 10;
			GetEndDateBox().Name = StringTable.GetText2444();
			GetEndDateBox().CompactDate = StringTable.GetText4();
			GetEndDateBox().LeftInset = 0;
			GetEndDateBox().WidthInset = 0;
			GetEndDateBox().Size = new System.Drawing.Size(100, 22);
			GetEndDateBox().TabIndex = 200;
			GetEndDateBox().Text = StringTable.CachedString260();
			GetEndDateBox().PlaceholderText = StringTable.GetText4();
			GetEndDateBox().WordWrap = false;
			// 
			// Label_EndDate
			// 
			GetEndDateLabel().SetAppendTitleSuffix(true);
			GetEndDateLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetEndDateLabel().Location = new System.Drawing.Point(11, 113);
			GetEndDateLabel().Margin = new System.Windows.Forms.Padding(2);
			GetEndDateLabel().Name = StringTable.GetText2445();
			GetEndDateLabel().SetLeftOffset(0);
			GetEndDateLabel().SetWidthOffset(0);
			GetEndDateLabel().Size = new System.Drawing.Size(157, 22);
			GetEndDateLabel().TabIndex = 199;
			GetEndDateLabel().Text = StringTable.GetText2446();
			GetEndDateLabel().SetHintText(StringTable.GetText4());
			// 
			// DateBox_StartDate
			// 
			GetStartDateBox().UseDateMask = false;
			GetStartDateBox().ControlEnabled = true;
			GetStartDateBox().BackColor = System.Drawing.SystemColors.Window;
			GetStartDateBox().EnabledBackColor = System.Drawing.SystemColors.Window;
			GetStartDateBox().DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
			GetStartDateBox().FillMode = DateTextBox.DatePreset.Custom;
			GetStartDateBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetStartDateBox().ForeColor = System.Drawing.SystemColors.WindowText;
			GetStartDateBox().EnabledForeColor = System.Drawing.SystemColors.WindowText;
			GetStartDateBox().DisabledForeColor = System.Drawing.SystemColors.WindowText;
			GetStartDateBox().DateValue = new System.DateTime(((long)(0)));
			GetStartDateBox().SelectOnEnter = false;
			GetStartDateBox().Location = new System.Drawing.Point(175, 84);
			GetStartDateBox().Margin = new System.Windows.Forms.Padding(2);
			GetStartDateBox().MaxLength = 10;
			GetStartDateBox().Name = StringTable.GetText2447();
			GetStartDateBox().CompactDate = StringTable.GetText4();
			GetStartDateBox().LeftInset = 0;
			GetStartDateBox().WidthInset = 0;
			GetStartDateBox().Size = new System.Drawing.Size(100, 22);
			GetStartDateBox().TabIndex = 198;
			GetStartDateBox().Text = StringTable.CachedString260();
			GetStartDateBox().PlaceholderText = StringTable.GetText4();
			GetStartDateBox().WordWrap = false;
			// 
			// Label_StartDate
			// 
			GetStartDateLabel().SetAppendTitleSuffix(true);
			GetStartDateLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetStartDateLabel().Location = new System.Drawing.Point(11, 87);
			GetStartDateLabel().Margin = new System.Windows.Forms.Padding(2);
			GetStartDateLabel().Name = StringTable.GetText2448();
			GetStartDateLabel().SetLeftOffset(0);
			GetStartDateLabel().SetWidthOffset(0);
			GetStartDateLabel().Size = new System.Drawing.Size(157, 22);
			GetStartDateLabel().TabIndex = 197;
			GetStartDateLabel().Text = StringTable.GetText2449();
			GetStartDateLabel().SetHintText(StringTable.GetText4());
			// 
			// ComboBox_Printer
			// 
			GetPrinterCombo().SetEnabled(true);
			GetPrinterCombo().BackColor = System.Drawing.SystemColors.Window;
			GetPrinterCombo().SetNormalBackColor(System.Drawing.SystemColors.Window);
			GetPrinterCombo().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			GetPrinterCombo().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			GetPrinterCombo().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			GetPrinterCombo().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetPrinterCombo().ForeColor = System.Drawing.SystemColors.WindowText;
			GetPrinterCombo().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			GetPrinterCombo().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			GetPrinterCombo().FormattingEnabled = true;
			GetPrinterCombo().SetOwnerDrawEnabled(false);
			GetPrinterCombo().Location = new System.Drawing.Point(175, 295);
			GetPrinterCombo().Margin = new System.Windows.Forms.Padding(2);
			GetPrinterCombo().Name = StringTable.GetText2173();
			GetPrinterCombo().SetLeftOffset(0);
			GetPrinterCombo().SetWidthOffset(0);
			GetPrinterCombo().Size = new System.Drawing.Size(288, 26);
			GetPrinterCombo().Sorted = true;
			GetPrinterCombo().TabIndex = 210;
			GetPrinterCombo().SetStoredText(StringTable.GetText4());
			// 
			// Label_Printer
			// 
			GetPrinterLabel().SetAppendTitleSuffix(true);
			GetPrinterLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetPrinterLabel().Location = new System.Drawing.Point(11, 298);
			GetPrinterLabel().Margin = new System.Windows.Forms.Padding(2);
			GetPrinterLabel().Name = StringTable.GetText2174();
			GetPrinterLabel().SetLeftOffset(0);
			GetPrinterLabel().SetWidthOffset(0);
			GetPrinterLabel().Size = new System.Drawing.Size(160, 22);
			GetPrinterLabel().TabIndex = 209;
			GetPrinterLabel().Text = StringTable.GetText2175();
			GetPrinterLabel().SetHintText(StringTable.GetText4());
			// 
			// Button_Test
			// 
			GetTestButton().Armed = true;
			GetTestButton().ScalingEnabled = true;
			GetTestButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			GetTestButton().Location = new System.Drawing.Point(353, 591);
			GetTestButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			GetTestButton().Name = StringTable.GetText2187();
			GetTestButton().LeftOffset = 0;
			GetTestButton().WidthOffset = 0;
			GetTestButton().Size = new System.Drawing.Size(110, 24);
			GetTestButton().TabIndex = 217;
			GetTestButton().TabStop = false;
			GetTestButton().Text = StringTable.GetText2188();
			GetTestButton().ToolTipText = StringTable.GetText4();
			GetTestButton().UseVisualStyleBackColor = true;
			// 
			// Button_Preview
			// 
			GetPreviewButton().Armed = true;
			GetPreviewButton().ScalingEnabled = true;
			GetPreviewButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			GetPreviewButton().Location = new System.Drawing.Point(125, 591);
			GetPreviewButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			GetPreviewButton().Name = StringTable.GetText2176();
			GetPreviewButton().LeftOffset = 0;
			GetPreviewButton().WidthOffset = 0;
			GetPreviewButton().Size = new System.Drawing.Size(110, 24);
			GetPreviewButton().TabIndex = 218;
			GetPreviewButton().TabStop = false;
			GetPreviewButton().Text = StringTable.GetText2177();
			GetPreviewButton().ToolTipText = StringTable.GetText4();
			GetPreviewButton().UseVisualStyleBackColor = true;
			// 
			// NumericUpDown_DisclosureLevel
			// 
			GetDisclosureLevelBox().WriteEnabledState(true);
			GetDisclosureLevelBox().BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			GetDisclosureLevelBox().WriteEnabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
			GetDisclosureLevelBox().WriteDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			GetDisclosureLevelBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetDisclosureLevelBox().ForeColor = System.Drawing.SystemColors.WindowText;
			GetDisclosureLevelBox().WriteEnabledForeColor(System.Drawing.SystemColors.WindowText);
			GetDisclosureLevelBox().WriteDisabledForeColor(System.Drawing.SystemColors.WindowText);
			GetDisclosureLevelBox().WriteColorsCustomized(false);
			GetDisclosureLevelBox().Location = new System.Drawing.Point(175, 186);
			GetDisclosureLevelBox().Margin = new System.Windows.Forms.Padding(2);
			GetDisclosureLevelBox().Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			GetDisclosureLevelBox().Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			GetDisclosureLevelBox().Name = StringTable.GetText2450();
			GetDisclosureLevelBox().ReadOnly = true;
			GetDisclosureLevelBox().WriteStoredOffsetX(0);
			GetDisclosureLevelBox().WriteStoredOffsetY(0);
			GetDisclosureLevelBox().Size = new System.Drawing.Size(60, 25);
			GetDisclosureLevelBox().TabIndex = 248;
			GetDisclosureLevelBox().TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			GetDisclosureLevelBox().WriteTag(StringTable.GetText4());
			GetDisclosureLevelBox().Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// Label_DisclosureLevel
			// 
			GetDisclosureLevelLabel().SetAppendTitleSuffix(true);
			GetDisclosureLevelLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetDisclosureLevelLabel().Location = new System.Drawing.Point(11, 189);
			GetDisclosureLevelLabel().Margin = new System.Windows.Forms.Padding(2);
			GetDisclosureLevelLabel().Name = StringTable.GetText2451();
			GetDisclosureLevelLabel().SetLeftOffset(0);
			GetDisclosureLevelLabel().SetWidthOffset(0);
			GetDisclosureLevelLabel().Size = new System.Drawing.Size(157, 22);
			GetDisclosureLevelLabel().TabIndex = 247;
			GetDisclosureLevelLabel().Text = StringTable.GetText2452();
			GetDisclosureLevelLabel().SetHintText(StringTable.GetText4());
			// 
			// ComboBox_ConfirmStatus
			// 
			GetConfirmStatusCombo().SetEnabled(true);
			GetConfirmStatusCombo().BackColor = System.Drawing.SystemColors.Window;
			GetConfirmStatusCombo().SetNormalBackColor(System.Drawing.SystemColors.Window);
			GetConfirmStatusCombo().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			GetConfirmStatusCombo().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			GetConfirmStatusCombo().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			GetConfirmStatusCombo().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetConfirmStatusCombo().ForeColor = System.Drawing.SystemColors.WindowText;
			GetConfirmStatusCombo().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			GetConfirmStatusCombo().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			GetConfirmStatusCombo().FormattingEnabled = true;
			GetConfirmStatusCombo().SetOwnerDrawEnabled(false);
			GetConfirmStatusCombo().Location = new System.Drawing.Point(175, 225);
			GetConfirmStatusCombo().Margin = new System.Windows.Forms.Padding(2);
			GetConfirmStatusCombo().Name = StringTable.GetText2453();
			GetConfirmStatusCombo().SetLeftOffset(0);
			GetConfirmStatusCombo().SetWidthOffset(0);
			GetConfirmStatusCombo().Size = new System.Drawing.Size(146, 26);
			GetConfirmStatusCombo().TabIndex = 250;
			GetConfirmStatusCombo().SetStoredText(StringTable.GetText4());
			// 
			// Label_ConfirmStatus
			// 
			GetConfirmStatusLabel().SetAppendTitleSuffix(true);
			GetConfirmStatusLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetConfirmStatusLabel().Location = new System.Drawing.Point(11, 228);
			GetConfirmStatusLabel().Margin = new System.Windows.Forms.Padding(2);
			GetConfirmStatusLabel().Name = StringTable.GetText2454();
			GetConfirmStatusLabel().SetLeftOffset(0);
			GetConfirmStatusLabel().SetWidthOffset(0);
			GetConfirmStatusLabel().Size = new System.Drawing.Size(160, 22);
			GetConfirmStatusLabel().TabIndex = 249;
			GetConfirmStatusLabel().Text = StringTable.GetText2455();
			GetConfirmStatusLabel().SetHintText(StringTable.GetText4());
			// 
			// ComboBox_FromFiscalDate
			// 
			GetFromFiscalDateCombo().SetEnabled(true);
			GetFromFiscalDateCombo().BackColor = System.Drawing.SystemColors.Window;
			GetFromFiscalDateCombo().SetNormalBackColor(System.Drawing.SystemColors.Window);
			GetFromFiscalDateCombo().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			GetFromFiscalDateCombo().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			GetFromFiscalDateCombo().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			GetFromFiscalDateCombo().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetFromFiscalDateCombo().ForeColor = System.Drawing.SystemColors.WindowText;
			GetFromFiscalDateCombo().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			GetFromFiscalDateCombo().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			GetFromFiscalDateCombo().FormattingEnabled = true;
			GetFromFiscalDateCombo().SetOwnerDrawEnabled(false);
			GetFromFiscalDateCombo().Location = new System.Drawing.Point(175, 146);
			GetFromFiscalDateCombo().Margin = new System.Windows.Forms.Padding(2);
			GetFromFiscalDateCombo().Name = StringTable.GetText2456();
			GetFromFiscalDateCombo().SetLeftOffset(0);
			GetFromFiscalDateCombo().SetWidthOffset(0);
			GetFromFiscalDateCombo().Size = new System.Drawing.Size(146, 26);
			GetFromFiscalDateCombo().TabIndex = 252;
			GetFromFiscalDateCombo().SetStoredText(StringTable.GetText4());
			// 
			// Label_FromFiscalDate
			// 
			GetFromFiscalDateLabel().SetAppendTitleSuffix(true);
			GetFromFiscalDateLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetFromFiscalDateLabel().Location = new System.Drawing.Point(11, 149);
			GetFromFiscalDateLabel().Margin = new System.Windows.Forms.Padding(2);
			GetFromFiscalDateLabel().Name = StringTable.GetText2457();
			GetFromFiscalDateLabel().SetLeftOffset(0);
			GetFromFiscalDateLabel().SetWidthOffset(0);
			GetFromFiscalDateLabel().Size = new System.Drawing.Size(160, 22);
			GetFromFiscalDateLabel().TabIndex = 251;
			GetFromFiscalDateLabel().Text = StringTable.GetText2458();
			GetFromFiscalDateLabel().SetHintText(StringTable.GetText4());
			// 
			// Button_SearchAcctCode
			// 
			GetSearchButton().Armed = true;
			GetSearchButton().ScalingEnabled = true;
			GetSearchButton().BackColor = System.Drawing.Color.Transparent;
			GetSearchButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			GetSearchButton().Image = AppResources.GetBitmap81();
			GetSearchButton().Location = new System.Drawing.Point(299, 22);
			GetSearchButton().Margin = new System.Windows.Forms.Padding(2);
			GetSearchButton().Name = StringTable.GetText2031();
			GetSearchButton().LeftOffset = 0;
			GetSearchButton().WidthOffset = 0;
			GetSearchButton().Size = new System.Drawing.Size(22, 22);
			GetSearchButton().TabIndex = 258;
			GetSearchButton().TabStop = false;
			GetSearchButton().ToolTipText = StringTable.GetText4();
			GetSearchButton().UseVisualStyleBackColor = true;
			// 
			// TextBox_AcctCode
			// 
			GetAcctCodeBox().SetEditable(true);
			GetAcctCodeBox().BackColor = System.Drawing.SystemColors.Window;
			GetAcctCodeBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
			GetAcctCodeBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			GetAcctCodeBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			GetAcctCodeBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetAcctCodeBox().ForeColor = System.Drawing.SystemColors.WindowText;
			GetAcctCodeBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
			GetAcctCodeBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
			GetAcctCodeBox().SetChangedSinceEnter(false);
			GetAcctCodeBox().Location = new System.Drawing.Point(175, 22);
			GetAcctCodeBox().Margin = new System.Windows.Forms.Padding(2);
			GetAcctCodeBox().MaxLength = 12;
			GetAcctCodeBox().Name = StringTable.GetText2003();
			GetAcctCodeBox().SetLastSelectionStart(0);
			GetAcctCodeBox().SetLastSelectionLength(0);
			GetAcctCodeBox().Size = new System.Drawing.Size(120, 22);
			GetAcctCodeBox().TabIndex = 257;
			GetAcctCodeBox().SetStoredTag(StringTable.GetText4());
			GetAcctCodeBox().WordWrap = false;
			// 
			// Label_AcctCode
			// 
			GetAcctCodeLabel().SetAppendTitleSuffix(true);
			GetAcctCodeLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetAcctCodeLabel().Location = new System.Drawing.Point(11, 25);
			GetAcctCodeLabel().Margin = new System.Windows.Forms.Padding(2);
			GetAcctCodeLabel().Name = StringTable.GetText2004();
			GetAcctCodeLabel().SetLeftOffset(0);
			GetAcctCodeLabel().SetWidthOffset(0);
			GetAcctCodeLabel().Size = new System.Drawing.Size(160, 22);
			GetAcctCodeLabel().TabIndex = 256;
			GetAcctCodeLabel().Text = StringTable.GetText2005();
			GetAcctCodeLabel().SetHintText(StringTable.GetText4());
			// 
			// TextBox_AcctName
			// 
			GetAcctNameBox().SetEditable(false);
			GetAcctNameBox().BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
			GetAcctNameBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
			GetAcctNameBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			GetAcctNameBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			GetAcctNameBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetAcctNameBox().ForeColor = System.Drawing.SystemColors.WindowText;
			GetAcctNameBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
			GetAcctNameBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
			GetAcctNameBox().SetChangedSinceEnter(false);
			GetAcctNameBox().Location = new System.Drawing.Point(175, 48);
			GetAcctNameBox().Margin = new System.Windows.Forms.Padding(2);
			GetAcctNameBox().MaxLength = 0;
			GetAcctNameBox().Name = StringTable.GetText2000();
			GetAcctNameBox().SetLastSelectionStart(0);
			GetAcctNameBox().SetLastSelectionLength(100);
			GetAcctNameBox().Size = new System.Drawing.Size(440, 22);
			GetAcctNameBox().TabIndex = 260;
			GetAcctNameBox().SetStoredTag(StringTable.GetText4());
			GetAcctNameBox().WordWrap = false;
			// 
			// Label_AcctName
			// 
			GetAcctNameLabel().SetAppendTitleSuffix(true);
			GetAcctNameLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetAcctNameLabel().Location = new System.Drawing.Point(11, 51);
			GetAcctNameLabel().Margin = new System.Windows.Forms.Padding(2);
			GetAcctNameLabel().Name = StringTable.GetText2001();
			GetAcctNameLabel().SetLeftOffset(0);
			GetAcctNameLabel().SetWidthOffset(0);
			GetAcctNameLabel().Size = new System.Drawing.Size(160, 22);
			GetAcctNameLabel().TabIndex = 259;
			GetAcctNameLabel().Text = StringTable.GetText2002();
			GetAcctNameLabel().SetHintText(StringTable.GetText4());
			// 
			// Panel_BranchList
			// 
			((ThemedPanel)GetBranchPanel()).WriteEnabledState(true);
			GetBranchPanel().AutoScroll = true;
			GetBranchPanel().BackColor = System.Drawing.SystemColors.Window;
			((ThemedPanel)GetBranchPanel()).WriteEnabledBackColor(System.Drawing.SystemColors.Window);
			GetBranchPanel().WriteDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			GetBranchPanel().BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			GetBranchPanel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetBranchPanel().Location = new System.Drawing.Point(675, 51);
			GetBranchPanel().Margin = new System.Windows.Forms.Padding(2);
			GetBranchPanel().Name = StringTable.GetText2184();
			GetBranchPanel().WriteStoredMarginY(100);
			GetBranchPanel().WriteStoredMarginZ(100);
			GetBranchPanel().Size = new System.Drawing.Size(535, 535);
			GetBranchPanel().TabIndex = 267;
			GetBranchPanel().Visible = false;
			// 
			// Label_BranchList
			// 
			GetBranchLabel().SetAppendTitleSuffix(true);
			GetBranchLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetBranchLabel().Location = new System.Drawing.Point(675, 25);
			GetBranchLabel().Margin = new System.Windows.Forms.Padding(2);
			GetBranchLabel().Name = StringTable.GetText2185();
			GetBranchLabel().SetLeftOffset(100);
			GetBranchLabel().SetWidthOffset(0);
			GetBranchLabel().Size = new System.Drawing.Size(220, 22);
			GetBranchLabel().TabIndex = 268;
			GetBranchLabel().Text = StringTable.GetText2186();
			GetBranchLabel().SetHintText(StringTable.GetText4());
			GetBranchLabel().Visible = false;
			// 
			// ReportForm2
			// 
			this.Controls.Add(GetBranchPanel());
			this.Controls.Add(GetBranchLabel());
			this.Controls.Add(GetAcctNameBox());
			this.Controls.Add(GetAcctNameLabel());
			this.Controls.Add(GetSearchButton());
			this.Controls.Add(GetAcctCodeBox());
			this.Controls.Add(GetAcctCodeLabel());
			this.Controls.Add(GetFromFiscalDateCombo());
			this.Controls.Add(GetFromFiscalDateLabel());
			this.Controls.Add(GetConfirmStatusCombo());
			this.Controls.Add(GetConfirmStatusLabel());
			this.Controls.Add(GetDisclosureLevelBox());
			this.Controls.Add(GetDisclosureLevelLabel());
			this.Controls.Add(GetPreviewButton());
			this.Controls.Add(GetTestButton());
			this.Controls.Add(GetPrinterCombo());
			this.Controls.Add(GetPrinterLabel());
			this.Controls.Add(GetLanguageCombo());
			this.Controls.Add(GetLanguageLabel());
			this.Controls.Add(GetEndDateBox());
			this.Controls.Add(GetEndDateLabel());
			this.Controls.Add(GetStartDateBox());
			this.Controls.Add(GetStartDateLabel());
			this.Controls.Add(GetResetButton());
			this.Controls.Add(GetPrintButton());
			this.Name = StringTable.GetText2459();
			this.Padding = new System.Windows.Forms.Padding(9);
			base.WriteStoredOffsetY(200);
			this.Size = new System.Drawing.Size(1232, 626);
			((System.ComponentModel.ISupportInitialize)GetDisclosureLevelBox()).EndInit();
			this.ResumeLayout(false);
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScalingButton GetResetButton()
		{
			ScalingButton control;
			
			control = _Button_Reset;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetResetButton(ScalingButton value)
		{
			System.EventHandler handler;
			
			handler = new System.EventHandler(this.Button_Reset_Click);
			
			ScalingButton current;
			
			current = _Button_Reset;
			
			if (current != null)
			{
				current.Click -= handler;
			}
			
			_Button_Reset = value;
			
			current = _Button_Reset;
			
			if (current != null)
			{
				current.Click += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScalingButton GetPrintButton()
		{
			ScalingButton control;
			
			control = _Button_Print;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetPrintButton(ScalingButton value)
		{
			System.EventHandler handler;
			
			handler = new System.EventHandler(this.Button_Print_Click);
			
			ScalingButton current;
			
			current = _Button_Print;
			
			if (current != null)
			{
				current.Click -= handler;
			}
			
			_Button_Print = value;
			
			current = _Button_Print;
			
			if (current != null)
			{
				current.Click += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual StyledComboBox GetLanguageCombo()
		{
			StyledComboBox control;
			
			control = _ComboBox_Language;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetLanguageCombo(StyledComboBox value)
		{
			_ComboBox_Language = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetLanguageLabel()
		{
			ScaledLabel control;
			
			control = _Label_Language;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetLanguageLabel(ScaledLabel value)
		{
			_Label_Language = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual DateTextBox GetEndDateBox()
		{
			DateTextBox control;
			
			control = _DateBox_EndDate;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetEndDateBox(DateTextBox value)
		{
			System.ComponentModel.CancelEventHandler handler;
			
			handler = new System.ComponentModel.CancelEventHandler(this.DateBox_EndDate_Validating);
			
			DateTextBox current;
			
			current = _DateBox_EndDate;
			
			if (current != null)
			{
				current.Validating -= handler;
			}
			
			_DateBox_EndDate = value;
			
			current = _DateBox_EndDate;
			
			if (current != null)
			{
				current.Validating += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetEndDateLabel()
		{
			ScaledLabel control;
			
			control = _Label_EndDate;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetEndDateLabel(ScaledLabel value)
		{
			_Label_EndDate = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual DateTextBox GetStartDateBox()
		{
			DateTextBox control;
			
			control = _DateBox_StartDate;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetStartDateBox(DateTextBox value)
		{
			System.EventHandler handler;
			
			handler = new System.EventHandler(DateBox_StartDate_Validated);
			
			DateTextBox current;
			
			current = _DateBox_StartDate;
			
			if (current != null)
			{
				current.Validated -= handler;
			}
			
			_DateBox_StartDate = value;
			
			current = _DateBox_StartDate;
			
			if (current != null)
			{
				current.Validated += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetStartDateLabel()
		{
			ScaledLabel control;
			
			control = _Label_StartDate;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetStartDateLabel(ScaledLabel value)
		{
			_Label_StartDate = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual StyledComboBox GetPrinterCombo()
		{
			StyledComboBox control;
			
			control = _ComboBox_Printer;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetPrinterCombo(StyledComboBox value)
		{
			_ComboBox_Printer = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetPrinterLabel()
		{
			ScaledLabel control;
			
			control = _Label_Printer;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetPrinterLabel(ScaledLabel value)
		{
			_Label_Printer = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScalingButton GetTestButton()
		{
			ScalingButton control;
			
			control = _Button_Test;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetTestButton(ScalingButton value)
		{
			System.EventHandler handler;
			
			handler = new System.EventHandler(this.Button_Test_Click);
			
			ScalingButton current;
			
			current = _Button_Test;
			
			if (current != null)
			{
				current.Click -= handler;
			}
			
			_Button_Test = value;
			
			current = _Button_Test;
			
			if (current != null)
			{
				current.Click += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScalingButton GetPreviewButton()
		{
			ScalingButton control;
			
			control = _Button_Preview;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetPreviewButton(ScalingButton value)
		{
			System.EventHandler handler;
			
			handler = new System.EventHandler(this.Button_Preview_Click);
			
			ScalingButton current;
			
			current = _Button_Preview;
			
			if (current != null)
			{
				current.Click -= handler;
			}
			
			_Button_Preview = value;
			
			current = _Button_Preview;
			
			if (current != null)
			{
				current.Click += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ThemedNumericUpDown GetDisclosureLevelBox()
		{
			ThemedNumericUpDown control;
			
			control = _NumericUpDown_DisclosureLevel;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetDisclosureLevelBox(ThemedNumericUpDown value)
		{
			_NumericUpDown_DisclosureLevel = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetDisclosureLevelLabel()
		{
			ScaledLabel control;
			
			control = _Label_DisclosureLevel;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetDisclosureLevelLabel(ScaledLabel value)
		{
			_Label_DisclosureLevel = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual StyledComboBox GetConfirmStatusCombo()
		{
			StyledComboBox control;
			
			control = _ComboBox_ConfirmStatus;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetConfirmStatusCombo(StyledComboBox value)
		{
			_ComboBox_ConfirmStatus = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetConfirmStatusLabel()
		{
			ScaledLabel control;
			
			control = _Label_ConfirmStatus;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetConfirmStatusLabel(ScaledLabel value)
		{
			_Label_ConfirmStatus = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual StyledComboBox GetFromFiscalDateCombo()
		{
			StyledComboBox control;
			
			control = _ComboBox_FromFiscalDate;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetFromFiscalDateCombo(StyledComboBox value)
		{
			_ComboBox_FromFiscalDate = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetFromFiscalDateLabel()
		{
			ScaledLabel control;
			
			control = _Label_FromFiscalDate;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetFromFiscalDateLabel(ScaledLabel value)
		{
			_Label_FromFiscalDate = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScalingButton GetSearchButton()
		{
			ScalingButton control;
			
			control = _Button_SearchAcctCode;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetSearchButton(ScalingButton value)
		{
			System.EventHandler handler;
			
			handler = new System.EventHandler(this.Button_SearchAcctCode_Click);
			
			ScalingButton current;
			
			current = _Button_SearchAcctCode;
			
			if (current != null)
			{
				current.Click -= handler;
			}
			
			_Button_SearchAcctCode = value;
			
			current = _Button_SearchAcctCode;
			
			if (current != null)
			{
				current.Click += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual OverwriteTextBox GetAcctCodeBox()
		{
			OverwriteTextBox control;
			
			control = _TextBox_AcctCode;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetAcctCodeBox(OverwriteTextBox value)
		{
			System.Windows.Forms.KeyPressEventHandler keyPressHandler;
			
			keyPressHandler = new System.Windows.Forms.KeyPressEventHandler(this.TextBox_AcctCode_KeyPress);
			
			System.ComponentModel.CancelEventHandler validatingHandler;
			
			validatingHandler = new System.ComponentModel.CancelEventHandler(this.TextBox_AcctCode_Validating);
			
			OverwriteTextBox current;
			
			current = _TextBox_AcctCode;
			
			if (current != null)
			{
				current.KeyPress -= keyPressHandler;
				current.Validating -= validatingHandler;
			}
			
			_TextBox_AcctCode = value;
			
			current = _TextBox_AcctCode;
			
			if (current != null)
			{
				current.KeyPress += keyPressHandler;
				current.Validating += validatingHandler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetAcctCodeLabel()
		{
			ScaledLabel control;
			
			control = _Label_AcctCode;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetAcctCodeLabel(ScaledLabel value)
		{
			_Label_AcctCode = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual OverwriteTextBox GetAcctNameBox()
		{
			OverwriteTextBox control;
			
			control = _TextBox_AcctName;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetAcctNameBox(OverwriteTextBox value)
		{
			_TextBox_AcctName = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetAcctNameLabel()
		{
			ScaledLabel control;
			
			control = _Label_AcctName;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetAcctNameLabel(ScaledLabel value)
		{
			_Label_AcctName = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual BranchCheckListForm GetBranchPanel()
		{
			BranchCheckListForm control;
			
			control = _Panel_BranchList;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetBranchPanel(BranchCheckListForm value)
		{
			_Panel_BranchList = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetBranchLabel()
		{
			ScaledLabel control;
			
			control = _Label_BranchList;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetBranchLabel(ScaledLabel value)
		{
			_Label_BranchList = value;
		}
		
		public ReportForm2(CustomTabPage page)
		{
			Load += new System.EventHandler(ReportForm2_Load);
			tabPage = null;
			
			InitializeComponent();
			
			tabPage = page;
			
			tabPage.Session = this;
			
			GetBranchLabel().Visible = true;
			GetBranchPanel().Visible = true;
		}
		
		private void Button_Preview_Click(object sender, System.EventArgs e)
		{
			RunReport(Reports2.ProgressDialog.TaskKind.None);
		}
		
		private void Button_Print_Click(object sender, System.EventArgs e)
		{
			RunReport(Reports2.ProgressDialog.TaskKind.Idle);
		}
		
		private void RunReport(Reports2.ProgressDialog.TaskKind kind)
		{
			var criteria = this.CollectCriteria();
			bool noAccount = string.IsNullOrEmpty(this.GetAcctCodeBox().Text);

			if (noAccount)
			{
				var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2190(), StringTable.GetText1480(), AppConfig.LastFileName);
				var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2190(), StringTable.GetText2460(), AppConfig.LastFileName);

				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				bool noBranch = this.GetBranchPanel().CountChecked() == 0;

				if (noBranch)
				{
					var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2190(), StringTable.GetText1480(), AppConfig.LastFileName);
					var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2190(), StringTable.GetText2191(), AppConfig.LastFileName);

					MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				else
				{
					criteria.SetOutputKind(kind);

					var dialog = new Reports2.ProgressDialog(this.tabPage.Title, kind, criteria);

					dialog.SetPredicate(new Reports2.ProgressDialog.WorkerPredicate(this.ExportReport));

					bool bln = kind == Reports2.ProgressDialog.TaskKind.Idle;

					if (bln)
					{
						dialog.SetPrinterName(this.GetPrinterCombo().Text);
					}

					dialog.ShowDialog();
					ResetForm();
				}
			}
		}
		
		private void Button_Reset_Click(object sender, System.EventArgs e)
		{
			GetBranchPanel().UncheckAll();
			ResetForm();
		}
		
		private void Button_SearchAcctCode_Click(object sender, System.EventArgs e)
		{
			this.ShowAccountLookup(this.GetAcctCodeBox());
		}
		
		private void Button_Test_Click(object sender, System.EventArgs e)
		{
			var criteria = this.CollectCriteria();
			bool noAccount = string.IsNullOrEmpty(this.GetAcctCodeBox().Text);

			if (noAccount)
			{
				var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2461(), StringTable.GetText1480(), AppConfig.LastFileName);
				var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2461(), StringTable.GetText2460(), AppConfig.LastFileName);

				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				bool noBranch = this.GetBranchPanel().CountChecked() == 0;

				if (noBranch)
				{
					var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2190(), StringTable.GetText1480(), AppConfig.LastFileName);
					var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2190(), StringTable.GetText2191(), AppConfig.LastFileName);

					MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				else
				{
					criteria.SetOutputKind(Reports2.ProgressDialog.TaskKind.None);

					this.ExportReport(criteria, null, null);
					ResetForm();
				}
			}
		}
		
		private void DateBox_EndDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool endBeforeStart = Operators.CompareString(this.GetEndDateBox().IsoDate, this.GetStartDateBox().IsoDate, false) < 0;

			if (endBeforeStart)
			{
				var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2462(), StringTable.GetText1480(), AppConfig.LastFileName);
				var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2462(), StringTable.GetText2463(), AppConfig.LastFileName);

				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

				e.Cancel = true;
			}
		}
		
		private void DateBox_StartDate_Validated(object sender, System.EventArgs e)
		{
			bool startAfterEnd = Operators.CompareString(this.GetStartDateBox().IsoDate, this.GetEndDateBox().IsoDate, false) > 0;

			if (startAfterEnd)
			{
				this.GetEndDateBox().CompactDate = this.GetStartDateBox().IsoDate;
			}
		}
		
		private void ReportForm2_Load(object sender, System.EventArgs e)
		{
			var fiscalPeriodNode = new SchemaNode();
			var accountTypeNode = new SchemaNode();
			var nodes = new SchemaNode[2];
			RowCursor accountTypes = null;

			if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.GetText2464(), StringTable.GetText1963(), this.tabPage.Title, true, true))
			{
				base.ResetMenus();
				MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
			}
			else
			{
				this.EnableShortcuts();

				if (!DataStore.DebuggerAttached)
				{
					this.GetTestButton().Visible = false;
				}

				this.currentDate = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
				this.GetStartDateBox().PresetText = DateHelper.FormatCompactDate(DateHelper.ParseDate(this.currentDate).AddDays(1d));
				fiscalPeriodNode.Reset();
				fiscalPeriodNode.Title = StartupChecks.DataSource;
				fiscalPeriodNode.Description = StartupChecks.SessionToken;
				fiscalPeriodNode.Note = StringTable.GetText1742();
				fiscalPeriodNode.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.GetText1742(), StringTable.GetText1743());

				var recordFiscalPeriodQry = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.GetText1742(), StringTable.GetText1743());
				recordFiscalPeriodQry = recordFiscalPeriodQry + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
				fiscalPeriodNode.Mapping = recordFiscalPeriodQry;
				fiscalPeriodNode.Destination = StringTable.GetText2465();
				accountTypeNode.Reset();
				accountTypeNode.Title = StartupChecks.DataSource;
				accountTypeNode.Description = StartupChecks.SessionToken;
				accountTypeNode.Note = StringTable.CachedString226();
				var recordAccountTypeQry = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
				recordAccountTypeQry = recordAccountTypeQry + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.GetText2200());
				recordAccountTypeQry = recordAccountTypeQry + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.GetText2201());
				recordAccountTypeQry = recordAccountTypeQry + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.GetText2229());
				accountTypeNode.Name = recordAccountTypeQry;
				accountTypeNode.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.GetText2229());
				accountTypeNode.Destination = StringTable.GetText2230();
				nodes[0] = fiscalPeriodNode;
				nodes[1] = accountTypeNode;

				var recordSet = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, nodes);

				var recordFiscalPeriod = new RowCursor(recordSet[0]);
				accountTypes = new RowCursor(recordSet[1]);
				accountTypes.AddIndex(StringTable.GetText2229(), StringTable.GetText4());
				this.GetFromFiscalDateCombo().Items.Clear();
				this.GetFromFiscalDateCombo().Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2466(), StringTable.GetText1738(), AppConfig.LastFileName));

				bool bln = recordFiscalPeriod.Count() > 0;

				if (bln)
				{
					this.GetFromFiscalDateCombo().Items.Add(StringTable.CachedString249());
				}

				recordFiscalPeriod.MoveFirst();

				while (!recordFiscalPeriod.IsEof())
				{
					this.GetFromFiscalDateCombo().Items.Add(DateHelper.FormatDateDefault(recordFiscalPeriod.GetString(StringTable.GetText1743())));

					recordFiscalPeriod.MoveNext();
				}

				AppHelpers.PopulateSortOptions(this.GetConfirmStatusCombo());
				AppHelpers.FillChoices(this.GetLanguageCombo());
				AppHelpers.LoadPrinterList(this.GetPrinterCombo());
				this.GetBranchPanel().AddCheckBox(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2466(), StringTable.GetText2227(), AppConfig.LastFileName), StringTable.GetText4(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2466(), StringTable.GetText2227(), AppConfig.LastFileName));

				accountTypes.MoveFirst();

				while (!accountTypes.IsEof())
				{
					this.GetBranchPanel().AddCheckBox(StringTable.LoadString485() + accountTypes.GetString(StringTable.GetText2229()) + StringTable.GetText1069() + accountTypes.GetString(StringTable.GetText2200()).Trim(),
							accountTypes.GetString(StringTable.CachedString227()), accountTypes.GetString(StringTable.GetText2229()));

					accountTypes.MoveNext();
				}

				this.ResetForm();
			}
		}
		
		public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
		{
			switch (flag)
			{
				case CustomTabPage.TabPageFlag.Slot2:
					this.GetResetButton().TryClick();
					break;
				case CustomTabPage.TabPageFlag.Slot3:
					this.GetPreviewButton().TryClick();
					break;
				case CustomTabPage.TabPageFlag.Slot4:
					this.GetPrintButton().TryClick();
					break;
			}
		}
		
		private void EnableShortcuts()
		{
			this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
			this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
			this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
		}
		
		public void BuildReportData(object data, Reports2.ProgressDialog dialog, BackgroundWorker worker)
		{
			var criteria = (ReportCriteria)data;
			var tempName = StartupChecks.ActiveStore.MakeUniqueName();
			var branchColumn = new ColumnDef();
			var levelColumn = new ColumnDef();
			var query = new SchemaNode();
			string selectList = null;
			var index = 0;
			ledgerBuilder = new LedgerBuilder();
			this.ledgerBuilder.CurrentAccount = criteria.GetPeriod();
			this.ledgerBuilder.RangeEnd = criteria.GetFromDate();
			this.ledgerBuilder.RangeStart = criteria.GetToDate();
			this.ledgerBuilder.Footer = this.GetBranchPanel();
			this.ledgerBuilder.ReportType = criteria.GetStatusFilter();
			this.ledgerBuilder.HasPriorPeriod = false;
			this.ledgerBuilder.IncludeClosing = false;
			this.ledgerBuilder.IncludeRange = false;
			this.ledgerBuilder.ProcessSubLedger = true;
			this.ledgerBuilder.Generate();

			branchColumn.Reset();
			branchColumn.Name = StartupChecks.DataSource;
			branchColumn.Type = StartupChecks.SessionToken;
			branchColumn.Length = StringTable.CachedString866();
			branchColumn.Decimals = StringTable.CachedString999();

			branchColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) +
				StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

			levelColumn.Reset();
			levelColumn.Name = StartupChecks.DataSource;
			levelColumn.Type = StartupChecks.SessionToken;
			levelColumn.Length = StringTable.CachedString866();
			levelColumn.Decimals = StringTable.GetText2192();
			int full_level;
			checked { full_level = criteria.GetAccountLevel() + System.Convert.ToInt32(criteria.GetDisclosureLevel()); }
			if (full_level == 2)
			{
				levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.CachedString849()) +
					StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.GetText1274());
			}
			else if (full_level == 3)
			{
				levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.CachedString849()) +
					StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.GetText1275());
			}
			else if (full_level == 4)
			{
				levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.CachedString849()) +
					StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.GetText1276());
			}
			else
			{
				levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.CachedString849()) +
					StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.GetText1277());
			}

			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.SessionToken;
			query.Note = StringTable.CachedString864();
			query.Label = StringTable.CachedString846();

			if (criteria.GetAccountLevel() == 1)
			{
				selectList = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1273(), StringTable.GetText2467());
			}
			else if (criteria.GetAccountLevel() == 2)
			{
				selectList = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1274(), StringTable.GetText2467());
			}
			else if (criteria.GetAccountLevel() == 3)
			{
				selectList = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1275(), StringTable.GetText2467());
			}
			else if (criteria.GetAccountLevel() == 4)
			{
				selectList = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1276(), StringTable.GetText2467());
			}

			checked { full_level = criteria.GetAccountLevel() + System.Convert.ToInt32(criteria.GetDisclosureLevel()); }

			if (full_level == 2)
			{
				selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1274(), StringTable.CachedString849());
			}
			else if (full_level == 3)
			{
				selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1275(), StringTable.CachedString849());
			}
			else if (full_level == 4)
			{
				selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1276(), StringTable.CachedString849());
			}
			else if (full_level == 5)
			{
				selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1277(), StringTable.CachedString849());
			}

			selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1246());
			selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1247());
			selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1255());

			var recordBranchIdQry = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) +
				StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(criteria.GetFromDate()) + StringTable.CachedString216();
			var recordBranchListQry = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			var recordBranchListRelationQry = StringTable.CachedString272();

			var recordBranchQry = StartupChecks.ActiveStore.IfExpression(recordBranchIdQry, recordBranchListQry, recordBranchListRelationQry);

			selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(recordBranchQry, StringTable.GetText2468());

			checked { full_level = criteria.GetRowCount() - 1; }

			for (index = 0; index <= full_level; index++)
			{
				recordBranchIdQry = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(criteria.GetColumnHeader(index)) + StringTable.CachedString216();
				recordBranchIdQry = recordBranchIdQry + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				recordBranchIdQry = recordBranchIdQry + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(criteria.GetFromDate()) + StringTable.CachedString216();
				recordBranchListQry = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
				recordBranchListRelationQry = StringTable.CachedString272();

				recordBranchQry = StartupChecks.ActiveStore.IfExpression(recordBranchIdQry, recordBranchListQry, recordBranchListRelationQry);
				int columnNumber;
				checked { columnNumber = 1000 + index; }
				selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(recordBranchQry, StringTable.GetText2469() + columnNumber.ToString().Substring(1));
			}

			query.Name = selectList;
			query.SetColumnAt(0, branchColumn);
			query.SetColumnAt(1, levelColumn);

			string otherPredicate = this.ledgerBuilder.BuildFileLink(StringTable.CachedString846());
			otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(criteria.GetToDate()) + StringTable.CachedString216();
			otherPredicate = otherPredicate + this.GetBranchPanel().BuildQuery(StringTable.CachedString846(), true);

			if (Operators.CompareString(criteria.GetFilter(), StringTable.GetText1259(), false) != 0)
			{
				otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				if (criteria.GetAccountLevel() == 1)
				{
					otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1273()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(criteria.GetAcctCode()) + StringTable.CachedString216();
				}
				else if (criteria.GetAccountLevel() == 2)
				{
					otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1274()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(criteria.GetAcctCode()) + StringTable.CachedString216();
				}
				else if (criteria.GetAccountLevel() == 3)
				{
					otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1275()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(criteria.GetAcctCode()) + StringTable.CachedString216();
				}
				else if (criteria.GetAccountLevel() == 4)
				{
					otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1276()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(criteria.GetAcctCode()) + StringTable.CachedString216();
				}
			}

			if (Operators.CompareString(criteria.GetStatusFilter(), StringTable.CachedString306(), false) == 0)
			{
				otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetText1076());
			}
			else if (Operators.CompareString(criteria.GetStatusFilter(), StringTable.CachedString310(), false) == 0)
			{
				otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
				otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetText1076());
			}

			query.Alias = otherPredicate;

			query.Source = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString849());

			var groupBy = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetText2468()) + StringTable.GetText1073();
			checked
			{
				for (index = 0; index <= criteria.GetRowCount() - 1; index++)
				{
					groupBy = groupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
					groupBy = groupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetText2469() + (1000 + index).ToString().Substring(1)) + StringTable.GetText1073();
				}
			}

			query.Target = groupBy;
			query.Destination = StringTable.GetText2470();

			this.reportRows = new RowCursor(StartupChecks.ActiveStore.QueryTable(query));
			this.reportRows.AddIndex(StringTable.CachedString849(), StringTable.GetText1926());
			this.reportRows.UseIndex(StringTable.GetText1926());
		}
		
		public bool ExportReport(object data, Reports2.ProgressDialog dialog = null, BackgroundWorker worker = null)
		{
			var criteria = (ReportCriteria)data;
			string templatePath = null;

			this.BuildReportData(data, dialog, worker);

			if (worker != null)
			{
				if (worker.CancellationPending)
				{
					this.ledgerBuilder.SaveReport();

					return false;
				}

				worker.ReportProgress(40);
			}

			if (this.reportRows.Count() == 0)
			{
				this.ledgerBuilder.SaveReport();

				return false;
			}

			var session = new Reports2.ProgressDialog.ExcelSession();
			var excel = session.ExcelApp;
			
			checked
			{
				if (worker == null)
				{
					excel.Visible = true;
				}

				if (worker != null)
				{
					if (worker.CancellationPending)
					{
						session.Close2();
						this.ledgerBuilder.SaveReport();

						return false;
					}

					worker.ReportProgress(50);
				}

				string groupBy = criteria.GetOutputMode();

				if (Operators.CompareString(groupBy, StringTable.CachedString320(), false) != 0)
				{
					if (Operators.CompareString(groupBy, StringTable.CachedString290(), false) == 0)
					{
						templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes15(), StringTable.LoadString607(), null);
					}
					else
					{
						templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes14(), StringTable.LoadString607(), null);
					}
				}
				else
				{
					templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes14(), StringTable.LoadString607(), null);
				}

				var workbook = excel.Workbooks.Open(templatePath);
				((Microsoft.Office.Interop.Excel._Workbook)workbook).Activate();
				var sheet = (Worksheet)workbook.Sheets[StringTable.GetText2464()];

				((Microsoft.Office.Interop.Excel._Worksheet)sheet).Activate();

				groupBy = criteria.GetOutputMode();

				if (Operators.CompareString(groupBy, StringTable.CachedString320(), false) != 0)
				{
					if (Operators.CompareString(groupBy, StringTable.CachedString290(), false) == 0)
					{
						sheet.Range[StringTable.CachedString877()].Formula = AppConfig.DetailMessage;
					}
				}
				else
				{
					sheet.Range[StringTable.CachedString877()].Formula = AppConfig.StatusMessage;
				}

				sheet.Range[StringTable.GetText2204()].Formula =
					Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2205(), StringTable.GetText2471(), criteria.GetOutputMode()) +
					StringTable.LoadString443() + this.GetBranchPanel().GetSelectionText() + StringTable.LoadString444();

				var col_1 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2205(), StringTable.GetText2207(), criteria.GetOutputMode());

				col_1 = col_1.Replace(StringTable.GetText2208(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
				sheet.Range[StringTable.GetText2472()].Formula = col_1;
				col_1 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2205(), StringTable.GetText2473(), criteria.GetOutputMode());
				col_1 = col_1.Replace(StringTable.GetText2474(), DateHelper.FormatDate(DateHelper.ParseDate(criteria.GetFromDate()).AddDays(-1d), true));
				sheet.Range[StringTable.GetText2475()].Formula = col_1;

				int scaleDigit;

				for (scaleDigit = 0; scaleDigit <= criteria.GetRowCount() - 1; scaleDigit++)
				{
					sheet.Range[RangeHelper.CellReference(4, scaleDigit + 4)].Formula = criteria.GetColumnValue(scaleDigit);
				}

				sheet.Range[StringTable.GetText2432()].Formula = AppConfig.ReportFormat;

				for (scaleDigit = 0; scaleDigit <= criteria.GetRowCount() - 1; scaleDigit++)
				{
					sheet.Range[RangeHelper.CellReference(5, scaleDigit + 4)].Formula = AppConfig.ReportFormat;
				}

				sheet.Range[StringTable.GetText2476()].Formula = AppConfig.ReportFormat;

				this.reportRows.MoveFirst();

				var rowLoc = 7;

				while (!this.reportRows.IsEof())
				{
					var firstAccountSegment = true;

					if (Operators.CompareString(this.reportRows.GetString(StringTable.GetText2467()), criteria.GetAcctCode(), false) == 0)
					{
						firstAccountSegment = false;
					}

					if ((decimal.Compare(this.reportRows.GetDecimal(StringTable.GetText2468()), decimal.Zero) != 0))
					{
						firstAccountSegment = false;
					}

					for (scaleDigit = 0; scaleDigit <= (criteria.GetRowCount() - 1); scaleDigit++)
					{
						if ((decimal.Compare(this.reportRows.GetDecimal(StringTable.GetText2469() + (1000 + scaleDigit).ToString().Substring(1)), decimal.Zero) != 0))
						{
							firstAccountSegment = false;
						}
					}

					if (firstAccountSegment)
					{
						this.reportRows.MoveNext();
						continue;
					}

					if (Operators.CompareString(this.reportRows.GetString(StringTable.CachedString849()).Substring(0, 1), StringTable.GetText2371(), false) != 0)
					{
						sheet.Range[StringTable.CachedString238() + rowLoc.ToString()].Formula = this.reportRows.GetString(StringTable.CachedString849());
					}

					sheet.Range[StringTable.GetText2215() + rowLoc.ToString()].Formula =
						Utilities.SelectTextOrFallback(this.reportRows.GetString(StringTable.GetText1246()), this.reportRows.GetString(StringTable.GetText1247()), criteria.GetOutputMode());

					sheet.Range[StringTable.CachedString306() + rowLoc.ToString()].Formula = this.reportRows.GetDecimal(StringTable.GetText2468());

					for (scaleDigit = 0; scaleDigit <= criteria.GetRowCount() - 1; scaleDigit++)
					{
						sheet.Range[RangeHelper.CellReference(rowLoc, scaleDigit + 4)].Formula =
							this.reportRows.GetDecimal(StringTable.GetText2469() + (1000 + scaleDigit).ToString().Substring(1));
					}

					sheet.Range[StringTable.GetText2477() + rowLoc.ToString()].Formula =
						StringTable.GetText2478() + rowLoc + StringTable.GetText2479() + rowLoc + StringTable.LoadString444();

					rowLoc += 2;
					this.reportRows.MoveNext();

					if (worker != null)
					{
						if (worker.CancellationPending)
						{
							session.Close2();

							return false;
						}

						worker.ReportProgress(50 + (int)Math.Round((double)this.reportRows.Position() / (double)this.reportRows.Count() * 40d));
					}
				}

				rowLoc = rowLoc - 1;
				sheet.Range[StringTable.CachedString306() + rowLoc.ToString()].Formula =
					StringTable.GetText2480() + (rowLoc - 1).ToString() + StringTable.GetText2481();

				for (scaleDigit = 0; scaleDigit <= criteria.GetRowCount() - 1; scaleDigit++)
				{
					sheet.Range[RangeHelper.CellReference(rowLoc, scaleDigit + 4)].Formula =
						StringTable.GetText2482() + RangeHelper.CellReference(6, scaleDigit + 4) + StringTable.CachedString237() +
						RangeHelper.CellReference(rowLoc - 1, scaleDigit + 4) + StringTable.LoadString444();
				}

				sheet.Range[StringTable.GetText2477() + rowLoc.ToString()].Formula =
					StringTable.GetText2483() + (rowLoc - 1).ToString() + StringTable.LoadString444();

				RangeHelper.ApplyBorders(excel, sheet, StringTable.GetText2484() + (rowLoc - 1).ToString(), Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
					true, true, true, true, true, false);

				RangeHelper.ApplyBorders(excel, sheet, StringTable.GetText2484() + (rowLoc - 1).ToString(), Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
					Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);

				RangeHelper.ApplyBorders(excel, sheet, StringTable.CachedString306() + rowLoc + StringTable.GetText2485() + rowLoc,
					Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);

				((Microsoft.Office.Interop.Excel.Range)sheet.Rows[rowLoc + StringTable.CachedString237() + rowLoc]).Select();
				((Microsoft.Office.Interop.Excel.Range)excel.Selection).RowHeight = 24.3;
				((Microsoft.Office.Interop.Excel.Range)excel.Selection).Font.Bold = true;
				((Microsoft.Office.Interop.Excel.Range)sheet.Columns[RangeHelper.CellReference(1, criteria.GetRowCount() + 4, RangeHelper.AddressPart.Column) + StringTable.GetText2479()]).Select();
				((Microsoft.Office.Interop.Excel.Range)excel.Selection).Delete();

				if (this.reportRows.Count() == 0)
				{
					session.Close2();
				}
				else
				{
					if (criteria.GetOutputKind() == Reports2.ProgressDialog.TaskKind.None)
					{
						sheet.Range[StringTable.GetText2486()].Select();
						workbook.Save();
						workbook.Close();
						session.Close2();
						Process.Start(templatePath);
						AppHelpers.LogEvent(templatePath);
					}
					else if (criteria.GetOutputKind() == Reports2.ProgressDialog.TaskKind.Idle)
					{
						workbook.PrintOut();
						workbook.Close();
						File.Delete(templatePath);
						session.Close2();
					}
				}

				if (worker != null)
				{
					worker.ReportProgress(100);
				}

				return true;
			}
		}
		
		private void ResetForm()
		{
			this.GetAcctCodeBox().Text = StringTable.GetText4();
			this.GetAcctNameBox().Text = StringTable.GetText4();
			this.accountLevel = 0;
			this.accountFilter = StringTable.GetText4();
			this.GetStartDateBox().ApplyFillMode();
			this.GetEndDateBox().ApplyFillMode();
			this.GetFromFiscalDateCombo().SelectedIndex = 0;
			this.GetDisclosureLevelBox().Value = decimal.One;
			this.GetConfirmStatusCombo().SelectedIndex = 0;
			this.GetLanguageCombo().SelectedIndex = 0;
			AppHelpers.SelectDefaultPrinter(this.GetPrinterCombo());
			this.GetAcctCodeBox().Focus();
		}
		
		private void ShowAccountLookup(OverwriteTextBox target)
		{
			var lookup = new AccountLookupForm(AccountLookupForm.LookupMode.Contains);

			if ((lookup.ShowDialog() == System.Windows.Forms.DialogResult.Cancel))
			{
				lookup.Close();
				target.Focus();
				target.SelectionLength = 0;
			}
			else
			{
				target.Text = lookup.GetSelectedAccount();
				lookup.Close();
				target.Focus();
				System.Windows.Forms.SendKeys.Send(StringTable.CachedString245());
			}
		}

		public ReportCriteria CollectCriteria()
		{
			var criteria = new ReportCriteria();
			var branches = this.GetBranchPanel().GetCheckedItems();

			criteria.SetAcctCode(this.GetAcctCodeBox().Text);
			criteria.SetAccountLevel(this.accountLevel);
			criteria.SetFilter(this.accountFilter);
			criteria.SetFromDate(this.GetStartDateBox().IsoDate);
			criteria.SetToDate(this.GetEndDateBox().IsoDate);

			if (this.GetFromFiscalDateCombo().SelectedIndex == 0)
			{
				criteria.SetPeriod(AppHelpers.GetFormattedDate(this.GetStartDateBox().IsoDate));
			}
			else
			{
				criteria.SetPeriod(DateHelper.ReverseDateParts(this.GetFromFiscalDateCombo().Text));
			}

			criteria.SetDisclosureLevel(this.GetDisclosureLevelBox().Value);

			switch (this.GetConfirmStatusCombo().SelectedIndex)
			{
				case 0:

					criteria.SetStatusFilter(StringTable.CachedString238());
					break;
				case 1:

					criteria.SetStatusFilter(StringTable.CachedString306());
					break;
				case 2:

					criteria.SetStatusFilter(StringTable.CachedString310());
					break;
			}

			switch (this.GetLanguageCombo().SelectedIndex)
			{
				case 0:

					criteria.SetOutputMode(AppConfig.LastFileName);
					break;
				case 1:

					criteria.SetOutputMode(StringTable.CachedString320());
					break;
				case 2:

					criteria.SetOutputMode(StringTable.CachedString290());
					break;
				case 3:

					criteria.SetOutputMode(StringTable.CachedString291());
					break;
			}

			criteria.SetBranchName(this.GetPrinterCombo().Text);

			checked
			{
				for (int i = 0; i <= (branches.Length - 1); i++)
				{
					criteria.SetColumnHeader(i, branches[i].Split(new char[] { ',' })[0]);
					criteria.SetColumnValue(i, branches[i].Split(new char[] { ',' })[1]);
				}

				criteria.SetRowCount(branches.Length);
			}

			return criteria;
		}
		
		private void TextBox_AcctCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == ((char)(27)))
			{
				ShowAccountLookup(GetAcctCodeBox());

				e.Handled = true;
			}
		}
		
		private void TextBox_AcctCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string loc;

			if (string.IsNullOrEmpty(this.GetAcctCodeBox().Text))
			{
				this.GetAcctNameBox().Text = StringTable.GetText4();
				this.accountLevel = 0;
				this.accountFilter = StringTable.GetText4();
			}
			else
			{
				StartupChecks.ClientInfo.Refresh(this.GetAcctCodeBox().Text);

				if (StartupChecks.ClientInfo.RowCount == 0)
				{
					var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2487(), StringTable.GetText1480(), AppConfig.LastFileName);
					loc = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2487(), StringTable.GetText2148(), AppConfig.LastFileName);

					MessageBox.Show(loc, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

					e.Cancel = true;
				}
				else
				{
					if ((Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(StringTable.GetText1249()), StringTable.CachedString306(), false) != 0))
					{
						var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2487(), StringTable.GetText1480(), AppConfig.LastFileName);
						loc = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2487(), StringTable.GetText2488(), AppConfig.LastFileName);

						MessageBox.Show(loc, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

						e.Cancel = true;
					}
					else
					{
						if (Translator.IsSupportedLanguage(StringTable.GetText4()) && StartupChecks.ClientInfo.GetTextValue(StringTable.GetText1247()).Trim().Length != 0)
						{
							this.GetAcctNameBox().Text = StartupChecks.ClientInfo.GetTextValue(StringTable.GetText1247());
						}
						else
						{
							this.GetAcctNameBox().Text = StartupChecks.ClientInfo.GetTextValue(StringTable.GetText1246());
						}

						this.accountLevel = StartupChecks.ClientInfo.GetIntValue(StringTable.GetText1272());
						this.accountFilter = StartupChecks.ClientInfo.GetTextValue(StringTable.GetText1255());
					}
				}
			}
		}

		public class ReportCriteria
		{
			private string acctCode;

			private int accountLevel;

			private string filter;

			private string fromDate;

			private string toDate;

			private string period;

			private decimal disclosureLevel;

			private string statusFilter;

			private string outputMode;

			private string branchName;

			private Reports2.ProgressDialog.TaskKind outputKind;

			private string[] columnValues;

			private string[] columnHeaders;

			private int rowCount;

			public ReportCriteria()
			{
				acctCode = StringTable.GetText4();
				accountLevel = 0;
				filter = StringTable.GetText4();
				fromDate = StringTable.GetText4();
				toDate = StringTable.GetText4();
				period = StringTable.GetText4();
				disclosureLevel = decimal.One;
				statusFilter = StringTable.CachedString238();
				outputMode = StringTable.CachedString320();
				branchName = StringTable.GetText4();
				columnValues = new string[250];
				columnHeaders = new string[250];
				rowCount = 0;
			}

			public string GetAcctCode()
			{
				return acctCode;
			}

			public void SetAcctCode(string value)
			{
				acctCode = value;
			}

			public int GetAccountLevel()
			{
				return accountLevel;
			}

			public void SetAccountLevel(int value)
			{
				accountLevel = value;
			}

			public string GetFilter()
			{
				return filter;
			}

			public void SetFilter(string value)
			{
				filter = value;
			}

			public string GetFromDate()
			{
				return fromDate;
			}

			public void SetFromDate(string value)
			{
				fromDate = value;
			}

			public string GetToDate()
			{
				return toDate;
			}

			public void SetToDate(string value)
			{
				toDate = value;
			}

			public string GetPeriod()
			{
				return period;
			}

			public void SetPeriod(string value)
			{
				period = value;
			}

			public decimal GetDisclosureLevel()
			{
				return disclosureLevel;
			}

			public void SetDisclosureLevel(decimal value)
			{
				disclosureLevel = value;
			}

			public string GetStatusFilter()
			{
				return statusFilter;
			}

			public void SetStatusFilter(string value)
			{
				statusFilter = value;
			}

			public string GetOutputMode()
			{
				return outputMode;
			}

			public void SetOutputMode(string value)
			{
				outputMode = value;
			}

			public string GetBranchName()
			{
				return branchName;
			}

			public void SetBranchName(string value)
			{
				branchName = value;
			}

			public Reports2.ProgressDialog.TaskKind GetOutputKind()
			{
				return outputKind;
			}

			public void SetOutputKind(Reports2.ProgressDialog.TaskKind value)
			{
				outputKind = value;
			}

			public string[] GetColumnValues()
			{
				return columnValues;
			}

			public string GetColumnValue(int index)
			{
				return columnValues[index];
			}

			public void SetColumnValue(int index, string value)
			{
				columnValues[index] = value;
			}

			public string[] GetColumnHeaders()
			{
				return columnHeaders;
			}

			public string GetColumnHeader(int index)
			{
				return columnHeaders[index];
			}

			public void SetColumnHeader(int index, string value)
			{
				columnHeaders[index] = value;
			}

			public int GetRowCount()
			{
				return rowCount;
			}

			public void SetRowCount(int value)
			{
				rowCount = value;
			}
		}
	}
}
